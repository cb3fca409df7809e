<%@ Page Language="C#" AutoEventWireup="true" Inherits="Controls_eventsummary" EnableViewState="false" EnableEventValidation="false" ResponseEncoding="utf-8" %>
    <%
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;
    %>
<form id="WidgetForm" runat="server" target="frmwidget">

    <div class="editpanel" style="display: none">
        
        <table width="100%" cellpadding="2">
            <tr>
                <td>Domain: </td>
                <td><asp:TextBox ID="txtdomain" runat="server" width="160" ></asp:TextBox></td>
            </tr>
            <tr>
                <td width="80">Domain role: </td>
              <td><asp:DropDownList title="Domainrole" width="160" ID="domainrole" runat="server"></asp:DropDownList></td>
         </tr>
            <tr>
                <td>Last X days: </td>
                <td><asp:TextBox Width="40" ID="days" runat="server" cssclass="digits required" /></td>
            </tr>
            <tr>
              <td>&nbsp;</td>
              <td><asp:Button class="widgetssavebutton" ID="save" runat="server"></asp:Button></td>
            </tr>
        </table>
       <div class='verror' style='float:left;width: 100%'></div>
    </div>

</form>  
    <script type="text/javascript">
        $('#WTitle<%=TabControlID %>', window.top.document).text(" Event Summary <%=Server.HtmlEncode(LS.Strings.Trim(displaydomainrole + " " + domain) + " (" + dayss + " days)") %>");
    </script>
<%


if (result.Rows.Count != 0)
{
    %>
<script type="text/javascript">
var data;
var info = [
<%
int i = 0;
int enumerateds = result.Rows.Count;
foreach (System.Data.DataRow dr in result.Rows)
{
    %>
            ["<%: dr["Sourcename"] %>", <%: dr["Total"] %>]<% if(++i < enumerateds) { %>,<% } %>
<%
}
%>
            ];





            var plot<%=TabControlID%> = jQuery.jqplot('echart<%=TabControlID%>', [info], {
     
    seriesDefaults: {

            renderer: $.jqplot.BarRenderer,
            rendererOptions: {
            barWidth: 20,
            varyBarColor: true
                },

        lineWidth: 2,
          shadow: false,
          stackSeries:true
    
    },
    axes: {
      // Use a category axis on the x axis and use our custom ticks.
      xaxis: {
        renderer: $.jqplot.CategoryAxisRenderer
      },
      // Pad the y axis just a little so bars can get close to, but
      // not touch, the grid boundaries.  1.2 is the default padding.
      yaxis: {
        padMax: 1.2,
         pad: 0
      }
    },
        legend: {
        renderer: $.jqplot.EnhancedLegendRenderer,
        show: false,
            showLabels:true,
         marginTop: '100px',
    location: 's',
    placement: 'outside',
            rendererOptions: {
            
            numberColumns: 1,
                seriesToggle: true
        },
            color: "blue"
       
        }
});
            $("#echart<%=TabControlID%>").closest('.drbox').resize(function(event) {
         
                plot<%=TabControlID%>.replot( { resetAxes: true } );
            });
    //LEGEND COLORS
            var series = plot<%=TabControlID%>.series;
            $("#eventsummary<%=TabControlID%> .legend").each(function(index) {
       $(this).css('background-color', series[index].color); 
    });

</script>
<style type="text/css">
#eventsummary<%=TabControlID%> table
        {
            margin: 0 auto;
            
        }
         #eventsummary<%=TabControlID%> table tr td
        {
             padding: 2px;
             text-align: left;
        }
        #eventsummary<%=TabControlID%> {
            text-align: center;
        }
        
        
    </style>

    <div id="echart<%=TabControlID%>" style="width: 100%; float: left; min-width: 260px;min-height: 200px;"></div>
        <div id="eventsummary<%=TabControlID%>" style=" float: left; width: 100%;">
        <table cellspacing="0" cellpadding="0" border="0" >
           <tbody>
           <% foreach (System.Data.DataRow dr in result.Rows) { %>
       
            <tr>
                <td><div class="legend"></div></td>
                <td width="6"><img src="images/<%: LS.General.getEventIcon(dr["Eventtype"]) %>" /></td>
                <td>
				<%
            switch (thedomainrole)
            {
                case 2:
                    %><a style="text-overflow: ellipsis; overflow: hidden; white-space: normal;" href="<%=LS.General.PathPrefix()%>report.aspx?det=Web50geteventsummaryServ&title=Event Summary&@lastdays=<%=dayss%>&@sourcenameid=<%: dr["SourcenameID"] %>"><%: dr["Sourcename"] %></a><%
                   break;
                case 3:
                    %><a style="text-overflow: ellipsis; overflow: hidden; white-space: normal;" href="<%=LS.General.PathPrefix()%>report.aspx?det=Web50geteventsummaryWork&title=Event Summary&@lastdays=<%=dayss%>&@sourcenameid=<%: dr["SourcenameID"] %>"><%: dr["Sourcename"] %></a><%
                    break;
                case 0:
                    %><a style="text-overflow: ellipsis; overflow: hidden; white-space: normal;" href="<%=LS.General.PathPrefix()%>report.aspx?det=Web50geteventsummaryAll&title=Event Summary&@lastdays=<%=dayss%>&@sourcenameid=<%: dr["SourcenameID"] %>"><%: dr["Sourcename"] %></a><%
                    break;
            }
                  %>
                  </td>
                  <td align="right" style="text-align:right"><%: dr["Total"] %></td>
                </tr>
           <% } %>              
              </tbody></table>  
    </div>


<%
}
else if(State == null){
%>
  <div class="Widget_noresults">
        <p></p>
    </div>

<%
}else { %>
    <div class="Widget_noresults">
        <p>No events found!!!</p>
    </div>
<% } %>
