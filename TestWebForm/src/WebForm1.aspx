<%@ Page Language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="TestWebForm.WebForm1" %>
<html>
  <body>
    <form id="Form1" method="post" runat="server">
      <asp:Panel id="Panel2" runat="server">
        <asp:Label id="Label1" runat="server">Calls Service1</asp:Label>
        <asp:CheckBox id="CheckBoxException" runat="server" Text="Exception" />
        <asp:Button id="ButtonTest" runat="server" Text="Test" />
        <asp:Button id="ButtonEcho" runat="server" Text="Echo" />
        <asp:Label id="Label2" runat="server">Status</asp:Label>
        <asp:TextBox id="TextBoxStatus" runat="server" TextMode="MultiLine" Rows="3" Columns="60" />
      </asp:Panel>
    </form>
  </body>
</html>
