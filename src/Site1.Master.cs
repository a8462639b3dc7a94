/*
 * Master page code-behind whose load handler does no work.
 */
using System;
using System.Web.UI;

namespace WineFermentationPrediction
{
    public partial class Site1 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e) { }
    }
}
