<%@ Page Language="C#" Title="" MasterPageFile="~/Configuration/Config.master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="configuration_PrivacyOptions_Default" EnableViewState="false" %>

<%@ Register TagPrefix="ls" Namespace="LS.CustomControls" Assembly="Ralvorix" %>

<asp:Content runat="server" ContentPlaceHolderID="HeadContent">
    <title>Privacy Options | Configuration</title>

    <style>
        #lastSentMetrics table {
            border-collapse: collapse;
        }

            #lastSentMetrics table tr:nth-child(odd) {
                background: light-dark(#F0F0F0, var(--global-dark-30));
            }

            #lastSentMetrics table tr:nth-child(even) {
                background: light-dark(#FFF, var(--global-dark-10));
            }

        #lastSentMetrics td {
            padding: 5px;
        }
    </style>

    <script type="text/javascript">

        var myList = [];

        $(document).ready(function() {
            $("#navigationLeft a#privacyoptions").addClass("active");
        });

        $(document).on('change', '#enableAdvancedMetrics', function () {
            $.post('<%=LS.General.PathPrefix() %>configuration/PrivacyOptions/PrivacyConfigurationActions.aspx?action=changeallowAMFlag', { allowsAdvancedMetrics: $('#enableAdvancedMetrics').prop('checked') }, function (data) {
                data = JSON.parse(data);
                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');
            }).fail(function (error) {
                CustomAlert(error, 'Error', 'error');
            });
        });

        $(document).on('change', '#scanServer', function () {
            var selectedScanServer = $(this).children("option:selected").val();
            if (selectedScanServer != 0) {
                $.post('<%=LS.General.PathPrefix() %>configuration/PrivacyOptions/PrivacyConfigurationActions.aspx?action=changescanserver', { serverName: $(this).val() }, function (data) {
                        data = JSON.parse(data);
                        if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');
                    }).fail(function (error) {
                        CustomAlert(error, 'Error', 'error');
                    });
            }
        });

        $(document).on('click', '#btnLastMetrics', function () {
            $('#lastSentMetrics').empty();

            $.post('<%=LS.General.PathPrefix() %>configuration/PrivacyOptions/PrivacyConfigurationActions.aspx?action=getlastsentmetrics', function (data) {
                var container = $('#lastSentMetrics');
                container.show();
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                } else {
                    var metricsData = JSON.parse(data.AddedRows[0]);
                    for (var i = 0; i < metricsData.length; i++) {
                        var rowData = metricsData[i].Data;
                        var rowTitle = metricsData[i].Title;
                        var rowDescription = metricsData[i].Description != null? metricsData[i].Description:"";
                        if (!isNullOrEmpty(rowData) && rowData !== "[]") {
                            var resultContainer = $('<div style="margin: 0px 10px 25px 0;">');
                            resultContainer.append($('<label style="font-weight: bolder; margin-bottom: 10px; display: inline-block;">').text(rowTitle));
                            resultContainer.append($('<br/">'));
                            resultContainer.append($('<label style="font-style: italic; margin-bottom: 10px; display: inline-block;">').text(rowDescription));
                            if(IsValidJSONString(rowData)) {
                                myList = JSON.parse(rowData);
                                           
                                var table = $('<table class="configtable dataTable" style="margin: 0 10px 40px 0; float: none !important;">');
                                buildHtmlTable(table, resultContainer);
                            } else {
                                resultContainer.append($('<br/">'));
                                resultContainer.append($('<label style="margin: 0 10px 20px 0px; display: inline-block;">').text("Invalid Formatted data."));
                            }
                            
                        } else {
                            var resultContainer = $('<div style="margin: 0px 10px 10px 0;">');
                            resultContainer.append($('<label style="font-weight: bolder; margin-bottom: 10px; display: inline-block;">').text(rowTitle));
                            resultContainer.append($('<br/">'));
                            resultContainer.append($('<label style="font-style: italic; margin-bottom: 10px; display: inline-block;">').text(rowDescription));
                            resultContainer.append($('<br/>'));
                            resultContainer.append($('<label style="margin: 0 10px 20px 0px; display: inline-block;">').text("No data available."));
                        }

                        $(container).append(resultContainer);
                        $(container).append($('<span>Last sent on: <%= HttpUtility.HtmlEncode(LastSentDate.HasValue ? LastSentDate.Value.ToString(LS.User.Current().DateTimeFormat) : LS.Tr.Do("never")) %></span>'));
                    }
                }
            }).fail(function (error) {
                CustomAlert(error, 'Error', 'error');
            });
        });

        // Builds the HTML Table out of myList.
        function buildHtmlTable(selector, parentContainer) {
            var columns = addAllColumnHeaders(myList, selector);

            for (var i = 0; i < myList.length; i++) {
                var row$ = $('<tr/>');
                for (var colIndex = 0; colIndex < columns.length; colIndex++) {
                    var cellValue = myList[i][columns[colIndex]];
                    if (cellValue == null) cellValue = "";
                    row$.append($('<td/>').text(cellValue));
                }
                $(selector).append(row$);
            }
            $(parentContainer).append(selector);
            $('#lastSentMetrics').append(parentContainer);
        }

        // Adds a header row to the table and returns the set of columns.
        // Need to do union of keys from all records as some records may not contain
        // all records.
        function addAllColumnHeaders(myList, selector) {
            var columnSet = [];
            var headerTr$ = $('<tr/>');

            for (var i = 0; i < myList.length; i++) {
                var rowHash = myList[i];
                for (var key in rowHash) {
                    if ($.inArray(key, columnSet) == -1) {
                        columnSet.push(key);
                        headerTr$.append($('<th/>').text(key));
                    }
                }
            }
            $(selector).append(headerTr$);

            return columnSet;
        }

        function isNullOrEmpty(str) {
            return (!str || 0 === str.length);
        }

        function IsValidJSONString(str) {
            try {
                JSON.parse(str);
            } catch (e) {
                return false;
            }
            return true;
        }
    </script>
</asp:Content>

<asp:Content runat="server" ContentPlaceHolderID="MainContent">
    <ls:LsConfigBarControl runat="server" Title="Metrics Settings" Top="true" />
    <table>
        <tr>
            <td>
                <input type="checkbox" name="enableAdvancedMetrics" id="enableAdvancedMetrics" <%if (this.AllowsAdvancedMetrics) {%>checked="checked"
                    <%}%> />
            </td>
            <td>
                <label for="enableAdvancedMetrics">Allow Ralvorix to gather metrics</label>
            </td>
        </tr>
    </table>

    <% if (ScanServers.Count > 1)
       { %>
    <table>
        <tr>
            <td style="width: 100px;">Scanning server:</td>
            <td>

                <select id="scanServer" class="configscanserver stylish">
                    <option value="0">None selected...</option>
                    <% foreach (var scanServer in ScanServers)
                       { %>
                    <option value="<%=HttpUtility.HtmlEncode(scanServer.ServerName) %>" <%if (string.Equals(scanServer.ServerName, ActiveScanServer, StringComparison.InvariantCultureIgnoreCase)) {%>selected="selected"
                        <%}%>><%=HttpUtility.HtmlEncode(scanServer.ServerName) %></option>
                    <% } %>
                </select>
            </td>
        </tr>
    </table>
    <%}%>

    <br class="clear" />

    <ls:LsConfigBarControl runat="server" Title="Collected Metrics" />
    <a class="btn" id="btnLastMetrics" style="margin-bottom: 25px;">
        <img src="../../images/scannow.png" width="10" height="10" style="padding-top: 2px;" />&nbsp;Show last collected metrics
    </a>
    <div id="lastSentMetrics" style="display: none; margin-top: 10px;">
       
    </div>
</asp:Content>
