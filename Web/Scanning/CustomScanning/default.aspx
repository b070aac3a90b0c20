<%@ Page Language="C#" MasterPageFile="~/Scanning/Scanning.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Scanning_CustomScanning_Default" %>

<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" Runat="Server">
    <%
        Response.CacheControl = "no-cache";
        Response.AddHeader("Pragma", "no-cache");
        Response.Expires = -1;
    %>
    <title>Custom Scanning | Scanning</title>
    <script src="../../js/sorttable.js" type="text/javascript"></script>
    <script type="text/javascript">
        $(document).ready(function () {
            window.tables = new Array();

            //set menu act
            $("#navigationLeft a#customscan").addClass("active");

            //Config tables
            window.tables = MakeConfigtablesArray(".configtable", "CustomScanningActions.aspx", undefined, undefined, undefined, { addCallback: removeNoFileScanningMessage, deleteCallback: checkEmptyTable });

            $('#editTsysregistry').on('keyup', 'tr td', function (e) {
                var element = $(this);
                if (e.keyCode == '13') {
                    clearTimeout(window.timeout);
                    window.timeout = setTimeout(function () {
                        RegReportAdjust(element);
                    }, 500);
                }
            });

            $('#editTsysregistry').on('change', 'tr td select', function (e) {
                var element = $(this).parent();
                clearTimeout(window.timeout);
                window.timeout = setTimeout(function () {
                    RegReportAdjust(element);
                }, 500);
            });

            $('#editTsysfiles').on('keyup', 'tr td', function (e) {
                var element = $(this);
                if (e.keyCode == '13') {
                    clearTimeout(window.timeout);
                    window.timeout = setTimeout(function () {
                        FileReportAdjust(element);
                    }, 500);
                }
            });

            $('#formaddlinuxfilescanning').on('keyup', 'tr td', function (e) {
                var element = $(this);
                if (e.keyCode == '13') {
                    clearTimeout(window.timeout);
                    window.timeout = setTimeout(function () {
                        FileReportAdjust(element);
                    }, 500);
                }
            });

            checkEmptyTable();
        });

        function RegReportAdjust(clickelement) {
            if (clickelement.find('input').length > 0) {
                clearTimeout(window.timeout);
                window.timeout = setTimeout(function () {
                    RegReportAdjust(clickelement);
                }, 500);
            }
            else {
                var ele = clickelement.parent().find('.registryreport');
                ele.attr('href', '<%= LS.General.PathPrefix()%>Report/report.aspx?det=web50registrysinglekey&@regkey=' + encodeURIComponent(ele.parent().prev().prev().prev().find('select').val()) + '\\\\' + encodeURIComponent(ele.parent().prev().prev().html()) + '&@vn=' + encodeURIComponent(ele.parent().prev().html()) + '&title=Registry%20key%20scan:%20' + encodeURIComponent(ele.parent().prev().prev().html()) + ',%20valuename=' + encodeURIComponent(ele.parent().prev().html()));
            }
        }
        
        function FileReportAdjust(clickelement) {
            if (clickelement.find('input').length > 0) {
                clearTimeout(window.timeout);
                window.timeout = setTimeout(function () {
                    FileReportAdjust(clickelement);
                }, 500);
            }
            else {
                var ele = clickelement.parent().find('.filereport');
                <% if (Type == LS.Enums.CustomScanningType.Windows) {%>
                        ele.attr('href', '<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50singlefilereport&@name=' + encodeURIComponent(ele.parent().prev().html().replace("%windir%", "%").replace("%programfiles%", "%").replace("%programfiles(x86)%", "%")) + '&title=Scan%20for%20file:%20' + encodeURIComponent(ele.parent().prev().html()));
                    <% } else if (Type == LS.Enums.CustomScanningType.Linux) {%>
                        ele.attr('href', '<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50hwlinuxFileInfoReport&@name=' + encodeURIComponent(ele.parent().prev().html()) + '&title=Scan%20for%20file:%20' + encodeURIComponent(ele.parent().prev().html()));

                    <% }%>
                
            }
        }

        function checkEmptyTable() {
            var rowCount = $("#formaddlinuxfilescanning tbody tr:not(.dummy)").length;
            var doesIdExist = $("#noFileScanningMessage").length > 0;
            if (rowCount === 0 && !doesIdExist) {
                $("#linuxFileScanTableWrapper").append("<span id='noFileScanningMessage'>No custom file scanning configured yet.</span>");
            }
        }

        function removeNoFileScanningMessage() {
            if ($("#noFileScanningMessage").length > 0) {
                $("#noFileScanningMessage").remove();
            }
        }
        
    </script>
    <style type="text/css">
        .configbar {
            margin: 0px;
        }

        .configblockTop {
            padding: 10px;
            padding-top: 0px;
            float: none;
        }

        .configblock {
            padding: 10px;
            float: none;
            margin-top: 0px;
        }

        .configtable {
            float: none;
        }

        #contentSite {
            padding: 0px;
        }

        #selectserverd {
            margin-top: 5px;
        }

        <%if (MigrateToNetworkDiscovery) { %> 
            #editTsysfiles .table-action-deletelink img, #editTsysregistry .table-action-deletelink img, #formaddlinuxfilescanning .table-action-deletelink img {
                filter: opacity(0.3);
                cursor: default;
            }

            #editTsysfiles .table-action-deletelink, #editTsysregistry .table-action-deletelink, #formaddlinuxfilescanning .table-action-deletelink {
                pointer-events: none;
            }
        <% } %>

    </style>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" Runat="Server">

<div id="tabs">
    <%= new LsTabsControl() { ID = "selectserverd",
                                  Selected = (string.IsNullOrEmpty(Request["type"]) ? "Windows" : Request["type"]),
                                  CustomStyle = "float: left;",
                                  Names = new List<string>{"Windows", "Linux"},
                                  Links = new List<string> {LS.General.PathPrefix() +"Scanning/CustomScanning/default.aspx?type="+LS.Enums.CustomScanningType.Windows, LS.General.PathPrefix() +"Scanning/CustomScanning/default.aspx?type="+LS.Enums.CustomScanningType.Linux },
                                  Icons = new List<string>{"Windows16.png", "linux16.png"}}
    %>

    <br />
    <br class="clearifx"/>
    <%if (Type == LS.Enums.CustomScanningType.Windows) { %>
    <%= new LsConfigBarControl {Title="File Scanning", OnlineHelp = "https://docs.example/custom-file-scanning"}%>
    <div class="config">
    <div id="ScanServerBlock">
        <div class="configblockTop"> 
            <div>
                <br />
                <%= new LsButtonControl {Text = "Add file scan", Link = LS.General.PathPrefix() +"Scanning/CustomScanning/CustomScanningActions.aspx?action=frmaddTsysfiles", Title = "Add file to scan", Class = "AddForm", Rel = (MigrateToNetworkDiscovery) ? string.Empty: "editTsysfiles", IsDisabled = MigrateToNetworkDiscovery, CypressAttribute = "scanning-addfilescan", CustomStyle = (MigrateToNetworkDiscovery) ? "pointer-events: none;" : string.Empty, Icon = new LsIconControl {Image="plus.png" , Size=10, CustomStyle = "padding-top: 2px;" } }  %>
                &nbsp;
                <a href="<%= LS.General.PathPrefix()%>Scanning/CustomScanning/CustomScanningActions.aspx?action=exportfilesTSV" title="Export files.tsv for Lspush" class="btn"  target="_blank"><img src="<%= LS.General.PathPrefix()%>images/export.png" width="10" height="10" style="padding-top: 2px" alt=""/>&nbsp;Export Files.tsv for LsPush</a>
                <br />
                <br />
                <table id="editTsysfiles" cellspacing="0" cellpadding="0" class="configtable" data-cy="scanning-filescanningtable">
                    <thead>
                        <tr>
                          <th></th>
                            <th>Enable</th>
                            <th>File name</th>
                            <th>&nbsp;</th>
                            <th class="dummy"></th>
                            <th></th>
                        </tr>
                    </thead>
                    <tbody>
                     <% foreach (DataRow row in TsysCustomFileScanning.Rows)
                            {
                        %>
                            <tr>
                              <td>
                                  <img src="<%= LS.General.PathPrefix()%>images/file.png" width="16" height="16" alt=""/>
                              </td>
                                <td><input title="Enabled" type="checkbox" <%=ConvertChecked(row["Enabled"].ToString()) %> <%=(MigrateToNetworkDiscovery) ? "disabled=\"disabled\"":string.Empty %>/></td>
                                <td class="<%= (MigrateToNetworkDiscovery) ? "lock" : "required" %>"  axis="Searchfile"><%= Server.HtmlEncode(row["Searchfile"].ToString())%></td>
                                <td class="lock"><a class="filereport" href="<%= LS.General.PathPrefix()%>Report/report.aspx?det=web50singlefilereport&amp;@name=<%= Server.HtmlEncode(Server.UrlEncode(row["decodedname"].ToString()))%>&amp;title=Scan%20for%20file:%20<%=Server.HtmlEncode(Server.UrlEncode(row["Searchfile"].ToString()))%>">Report</a></td>
                                <td class="dummy" axis="VersionID"><%=Server.HtmlEncode(row["Id"].ToString())%></td>
                                <td style="text-align: center;"><a href="#" rel="delTsysfiles" class="table-action-deletelink">
                                    <img src="<%= LS.General.PathPrefix()%>images/delete16.png" alt=""/>
                                </a></td>
                            </tr>
                      <% } %>
                      <tr class="dummy">
                        <td >
                            <img src="<%= LS.General.PathPrefix()%>images/file.png" width="16" height="16" alt=""/>
                        </td>
                            <td ><input title="Enabled" type="checkbox"  /></td>
                            <td  class="required"  axis="Searchfile"></td>
                            <td class="lock"></td>
                            <td class="dummy" axis="VersionID"></td>
                            <td style="text-align: center;"><a href="#" rel="delTsysfiles" class="table-action-deletelink">
                                <img src="<%= LS.General.PathPrefix()%>images/delete16.png" alt=""/>
                            </a></td>
                        </tr>
                    </tbody>
                </table>
            </div>
        </div>
    </div>
     </div>
        <%= new LsConfigBarControl {Title="Registry Scanning", OnlineHelp = "https://docs.example/registry-scanning"}%>

         <div class="configblock"> 
            <div class="scanblockcontent">
                <%= new LsButtonControl {Text = "Add Registry Scan", Link = LS.General.PathPrefix() +"Scanning/CustomScanning/CustomScanningActions.aspx?action=frmaddTsysregistry", Title = "Add registry key to scan", Class = "AddForm", Rel = (MigrateToNetworkDiscovery) ? string.Empty:  "editTsysregistry", IsDisabled = MigrateToNetworkDiscovery, CypressAttribute = "scanning-addregistryscan", CustomStyle = (MigrateToNetworkDiscovery) ? "pointer-events: none;" : string.Empty, Icon = new LsIconControl {Image="plus.png" , Size=10, CustomStyle = "padding-top: 2px;" } } %>
                &nbsp;
                <a href="<%= LS.General.PathPrefix()%>Scanning/CustomScanning/CustomScanningActions.aspx?action=exportregistryTSV" title="Export registry.tsv for Lspush" class="btn"  target="_blank"><img src="../../images/export.png" width="10" height="10" style="padding-top:2px"/>&nbsp;Export Registry.tsv for LsPush</a><br /><br />



              <table id="editTsysregistry" cellspacing="0" cellpadding="0" class="configtable" data-ctsecret="<%= HttpUtility.HtmlEncode(LS.User.Current().ConfigTableSecret) %>" data-cy="scanning-registryscanningtable">
                    <thead>
                        <tr>
                          <th>&nbsp;</th>
                            <th>Enable</th>
                            <th>Rootkey</th>
                            <th>RegPath</th>
                            <th>RegValue</th>
                            <th>&nbsp;</th>
                            <th class="dummy"></th>
                            <th width="16"></th>
                        </tr>
                    </thead>
                    <tbody>
                     <% foreach (DataRow row in TsysRegistry.Rows)
                            {
                        %>
                            <tr>
                              <td ><img src="<%= LS.General.PathPrefix()%>images/registry.png" width="16" height="16" /></td>
                                <td style="text-align: center"><input title="Enabled" type="checkbox" <%=ConvertChecked(row["Enabled"].ToString()) %> <%=(MigrateToNetworkDiscovery) ? "disabled=\"disabled\"":string.Empty %>/></td>
                                <td><select title="Rootkey" name="Rootkey" style="width:150px;font-size:11px;" <%=(MigrateToNetworkDiscovery) ? "disabled=\"disabled\"":string.Empty %>>
	                                    <option value="HKEY_LOCAL_MACHINE" <% if (row["Rootkey"].ToString() == "HKEY_LOCAL_MACHINE") { %> selected='selected'<% } %>>HKEY_LOCAL_MACHINE</option>
	                                    <option value="HKEY_CURRENT_USER" <% if (row["Rootkey"].ToString() == "HKEY_CURRENT_USER") { %> selected='selected'<% } %> >HKEY_CURRENT_USER</option>
	                                    <option value="HKEY_USERS" <% if (row["Rootkey"].ToString() == "HKEY_USERS") { %> selected='selected'<% } %> >HKEY_USERS</option>
	                                    <option value="HKEY_CURRENT_CONFIG" <% if (row["Rootkey"].ToString() == "HKEY_CURRENT_CONFIG") { %> selected='selected'<% } %> >HKEY_CURRENT_CONFIG</option>
	                                    <option value="HKEY_CLASSES_ROOT" <% if (row["Rootkey"].ToString() == "HKEY_CLASSES_ROOT") { %> selected='selected'<% } %> >HKEY_CLASSES_ROOT</option>
                                    </select>
                                </td>
                                <td class="<%= (MigrateToNetworkDiscovery) ? "lock" : "required" %>"  axis="RegPath"><%= Server.HtmlEncode(row["RegPath"].ToString())%></td>
                                <td <%=(MigrateToNetworkDiscovery) ? "class=\"lock\"":string.Empty %> axis="Regvalue"><%= Server.HtmlEncode(row["Regvalue"].ToString())%></td>
                                <td class="lock"><a class="registryreport" href="<%= LS.General.PathPrefix()%>Report/report.aspx?det=web50registrysinglekey&amp;@regkey=<%=Server.HtmlEncode(Server.UrlEncode(row["Rootkey"].ToString()))%>\<%=Server.HtmlEncode(Server.UrlEncode(row["RegPath"].ToString()))%>&amp;@vn=<%=Server.HtmlEncode(Server.UrlEncode(row["Regvalue"].ToString()))%>&amp;title=Registry%20key%20scan:%20<%=Server.HtmlEncode(Server.UrlEncode(row["RegPath"].ToString()))%>,%20valuename=<%=Server.HtmlEncode(Server.UrlEncode(row["Regvalue"].ToString()))%>">Report</a></td>
                                <td class="dummy" axis="RegID"><%=Server.HtmlEncode(row["RegID"].ToString())%></td>
                                <td style="text-align: center;"><a href="#" rel="delTsysregistry" class="table-action-deletelink"><img src="<%= LS.General.PathPrefix()%>images/delete16.png" /></a></td>
                            </tr>
                      <% } %>
                             <tr class="dummy">
                               <td style="text-align: center"><img src="<%= LS.General.PathPrefix()%>images/registry.png" width="16" height="16" /></td>
                                <td style="text-align: center"><input title="Enabled" type="checkbox" /></td>
                                <td><select title="Rootkey" name="Rootkey" >
	                                    <option value="HKEY_LOCAL_MACHINE"> HKEY_LOCAL_MACHINE</option>
	                                    <option value="HKEY_CURRENT_USER" >HKEY_CURRENT_USER</option>
	                                    <option value="HKEY_USERS">HKEY_USERS</option>
	                                    <option value="HKEY_CURRENT_CONFIG"  >HKEY_CURRENT_CONFIG</option>
	                                    <option value="HKEY_CLASSES_ROOT" >HKEY_CLASSES_ROOT</option>
                                    </select>
                                </td>
                                <td class="required"  axis="RegPath"></td>
                                <td axis="Regvalue"></td>
                                <td class="lock"></td>
                                <td class="dummy" axis="RegID"></td>
                                <td style="text-align: center;"><a href="#" rel="delTsysregistry" class="table-action-deletelink"><img src="<%= LS.General.PathPrefix()%>images/delete16.png" /></a></td>
                            </tr>
                    </tbody>
                </table>
            </div>
        </div>
    </div>
    <%} %>
    <%if (Type == LS.Enums.CustomScanningType.Linux) { %>
        <%= new LsConfigBarControl {Title="File and directory scanning", OnlineHelp = "https://docs.example/custom-file-scanning"}%>
        <div class="config">
        <div id="ScanServerBlock">
            <div class="configblockTop">
                <div>
                    <br/>
                    <%= new LsButtonControl {Text = "Add file or directory scanning", Link = LS.General.PathPrefix() +"Scanning/CustomScanning/CustomScanningActions.aspx?action=formaddlinuxfilescanning" , Title = "Add file or directory to scan", Class = "AddForm", Rel = (MigrateToNetworkDiscovery) ? string.Empty: "formaddlinuxfilescanning", IsDisabled = MigrateToNetworkDiscovery, CypressAttribute = "scanning-addlinuxfilescan", CustomStyle = (MigrateToNetworkDiscovery) ? "pointer-events: none;" : string.Empty, Icon = new LsIconControl {Image="plus.png" , Size=10, CustomStyle = "padding-top: 2px;" } }  %>

                    <br/>
                    <br/>
                    <div id="linuxFileScanTableWrapper"> 
                    <table id="formaddlinuxfilescanning" cellspacing="0" cellpadding="0" class="configtable" data-cy="scanning-filescanningtable">
                        <thead>
                            <tr>
                              <th></th>
                                <th>Enable</th>
                                <th>File or directory name</th>
                                <th>&nbsp;</th>
                                <th class="dummy"></th>
                                <th></th>
                            </tr>
                        </thead>
                        <tbody>
                         <% foreach (DataRow row in TsysCustomFileScanning.Rows)
                            {
                        %>
                                <tr>
                                    <td>
                                        <img src="<%= LS.General.PathPrefix()%>images/file.png" width="16" height="16" alt=""/>
                                    </td>
                                    <td><input title="Enabled" type="checkbox" <%=ConvertChecked(row["Enabled"].ToString()) %> <%=(MigrateToNetworkDiscovery) ? "disabled=\"disabled\"":string.Empty %>/></td>
                                    <td class="<%= (MigrateToNetworkDiscovery) ? "lock" : "required" %>"  axis="FilePath"><%= Server.HtmlEncode(row["FilePath"].ToString())%></td>
                                    <td class="lock"><a class="filereport" href="<%= LS.General.PathPrefix()%>Report/report.aspx?det=web50hwlinuxFileInfoReport&amp;@name=<%= Server.HtmlEncode(Server.UrlEncode(row["FilePath"].ToString()))%>&amp;title=Linux:%20File%20or%20directory%20results%20for%20<%=Server.HtmlEncode(Server.UrlEncode(row["FilePath"].ToString()))%>">Report</a></td>
                                    <td class="dummy" axis="FileId"><%=Server.HtmlEncode(row["Id"].ToString())%></td>
                                    <td style="text-align: center;"><a href="#" rel="deletelinuxfilescanning" class="table-action-deletelink">
                                        <img src="<%= LS.General.PathPrefix()%>images/delete16.png" alt=""/>
                                    </a></td>
                                </tr>
                          <% } %>
                        <tr class="dummy">
                            <td >
                                <img src="<%= LS.General.PathPrefix()%>images/file.png" width="16" height="16" alt=""/>
                            </td>
                            <td><input title="Enabled" type="checkbox"/></td>
                            <td class="required"  axis="FilePath"></td>
                            <td class="lock"><a class="filereport">Report</a></td>
                            <td class="dummy" axis="FileId"></td>
                            <td style="text-align: center;"><a href="#" rel="deletelinuxfilescanning" class="table-action-deletelink">
                                <img src="<%= LS.General.PathPrefix()%>images/delete16.png" alt=""/>
                            </a></td>
                        </tr>
                        </tbody>
                    </table>

                    </div>
                </div>
            </div>
            </div>
        </div>
    <%} %>
</asp:Content>
