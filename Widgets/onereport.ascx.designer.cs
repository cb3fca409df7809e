public partial class Controls_onereport {
    /// <summary>
    /// report control.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList report;
    
    /// <summary>
    /// txtheight control.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtheight;
    
    /// <summary>
    /// txtTop control.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.TextBox txtTop;
    
    /// <summary>
    /// save control.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.Button save;
    
    /// <summary>
    /// WidgetForm control.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlForm WidgetForm;
    
    /// <summary>
    /// count field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public int count;
    
    /// <summary>
    /// dschanges field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public global::System.Data.DataTable dschanges;
    
    /// <summary>
    /// hasassetid field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public bool hasassetid;
    
    /// <summary>
    /// hasthestate field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public bool hasthestate;
    
    /// <summary>
    /// height field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public string height;
    
    /// <summary>
    /// result field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public global::System.Data.DataTable result;
    
    /// <summary>
    /// title field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public string title;
    
    /// <summary>
    /// top field.
    /// </summary>
    /// <remarks>
    /// Automatically generated field.
    /// To modify, move field declaration from designer file to code-behind file.
    /// </remarks>
    public int top;
}
