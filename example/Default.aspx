<%@ Page Language="C#" %>
<%@ Register TagPrefix="t" Assembly="TemplateGridView" Namespace="TemplateGridView" %>
<html>
<body>
	<form runat="server">
		<t:TemplateGridView ID="Grid" runat="server" EnableTemplateEditing="true" AutoGenerateEditButton="true" DataKeyNames="Id" DataSourceID="Source">
			<EditItemTemplate>
				<asp:TextBox ID="Name" runat="server" Text='<%# Bind("Name") %>' />
				<asp:TextBox ID="City" runat="server" Text='<%# Bind("City") %>' />
				<asp:LinkButton runat="server" CommandName="Update" Text="Update" />
				<asp:LinkButton runat="server" CommandName="Cancel" Text="Cancel" />
			</EditItemTemplate>
		</t:TemplateGridView>
		<asp:ObjectDataSource ID="Source" runat="server" TypeName="People" SelectMethod="Select" UpdateMethod="Update" />
	</form>
</body>
</html>
