<%@ Page Language="C#" %>
<%@ Import Namespace="Ixlelin.UserPanel" %>
<script runat="server">
	protected override void Render(HtmlTextWriter objTextWriter)
	{
		UID08022BUI objAction = new UID08022BUI();
		objAction.OnInit(Context);
		objAction.Process();
		objAction.Render(objTextWriter);
	}
</script>
