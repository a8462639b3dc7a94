<%@ Page Title="Home" Language="C#" MasterPageFile="~/Site1.Master" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <p>Train a neural network on wine-fermentation measurements and predict alcohol and substrate.</p>
</asp:Content>
