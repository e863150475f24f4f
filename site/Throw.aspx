<%@ Page Language="C#" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        throw new InvalidOperationException("Throw.aspx failed on purpose");
    }
</script>
