/// <summary>The controls of web/hoverasset.aspx that the page's code hands on to LS.WS.HoverAsset.Load.</summary>
public partial class hoverasset
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl assetrelationsdiv;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl userrelationsdiv;
    protected global::System.Web.UI.WebControls.Repeater relationsrepeateruser;
}
