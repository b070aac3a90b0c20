#pragma warning disable 1591

namespace ASP {
    using System.Data;
    using System.Linq;
    using System.Web;
    using System.Web.UI;

    public class configuration_assetmapping_default_aspx : global::Configuration_AssetMapping_Default, System.Web.IHttpHandler {

        private const string HelpUrl = "https://support.example/changing-an-asset-s-asset-type";

        private static bool initialized;
        private static object fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode]
        public configuration_assetmapping_default_aspx() {
            base.AppRelativeVirtualPath = "~/configuration/AssetMapping/Default.aspx";
            if (!initialized) {
                string[] dependencies = new string[] {
                    "~/configuration/AssetMapping/Default.aspx",
                    "~/configuration/Config.master",
                    "~/configuration/Config.master.cs",
                    "~/main.master",
                    "~/main.master.cs",
                    "~/configuration/AssetMapping/Default.aspx.cs"
                };
                fileDependencies = base.GetWrappedFileDependencies(dependencies);
                initialized = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void BuildHeadContent(Control container) {
            container.SetRenderMethodDelegate(new RenderMethod(RenderHeadContent));
        }

        private void RenderHeadContent(HtmlTextWriter writer, Control container) {
            writer.Write("\r\n     <title>Asset Mapping | Configuration</title>\r\n   \r\n    <script src=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("js/jquery.jeditable.js\" type=\"text/javascript\"></script>\r\n\r\n\r\n    <script type=\"text/javascript\">\r\n\r\n        $(document).ready(function () {\r\n\r\n            //set menu act\r\n            $(\"#navigationLeft a#assetmap\").addClass(\"active\");\r\n\r\n            var height = $(window).height() - 185;\r\n\r\n            $(\"#tblWrap\").width(1220);\r\n            $(\"#tblWrap\").height(height);\r\n\r\n            window.idTable = $(\"#assetmapping\").dataTable({\r\n                \"bSortCellsTop\": true,\r\n                \"bProcessing\": true,\r\n                \"bServerSide\": true,\r\n                \"sAjaxSource\": \"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/AssetMappingActions.aspx?action=getassetmapping\",\r\n                \"bScrollInfinite\": true,\r\n                \"bScrollCollapse\": false,\r\n                \"bAutoWidth\": false, //speed boost\r\n                \"bDeferRender\": true, //speed boost\r\n                \"sScrollY\": height,\r\n                \"iDisplayLength\": 40,\r\n                \"aoColumns\": [{ \"sWidth\": \"350px\" }, { \"sWidth\": \"100px\" }, { \"sWidth\": \"350px\", sClass: \"oidColumns\" }, { \"sWidth\": \"350px\", sClass: \"oidColumns\" }, { \"sWidth\": \"50px\" }, { \"sWidth\": \"20px\"}],\r\n\r\n                \"fnRowCallback\": function (nRow, aData, iDisplayIndex, iDisplayIndexFull) {\r\n                    var originalValue = aData[0];\n                    var originalValueModel = aData[2];\n                    var oringalValueManufacturer = aData[3];\r\n                    $($(nRow).children().not(\":has(select),:eq(5),:has(input)\")).editable(\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/AssetMappingActions.aspx?action=SaveAsset\",\r\n                        {\r\n                            \"submitdata\": function () {\r\n                                var id = $(this).closest(\"tr\").attr(\"id\");\r\n                                var oid = $(this).closest(\"tr\").children().eq(0).html();\r\n                                var model = $(this).closest(\"tr\").children().eq(2).html();\r\n                                var manufacturer = $(this).closest(\"tr\").children().eq(3).html(); \n\n                                var changedField = \"\";\r\n\r\n                                if (oid.substr(0, 5) == \"<form\") {\n                                    oid = \"\";\n                                    changedField = \"oid\";\n                                }\r\n                                if (model.substr(0, 5) == \"<form\") {\n                                    model = \"\";\n                                    changedField = \"model\";\n                                    originalValue = originalValueModel;\n                                }\r\n                                if (manufacturer.substr(0, 5) == \"<form\") {\n                                    manufacturer = \"\";\n                                    changedField = \"manufacturer\"\n                                    originalValue = oringalValueManufacturer;\n                                }\n\r\n                                return { \"row_id\": id, \"model\": model, \"oid\": oid, \"manufacturer\": manufacturer, \"changedField\" : changedField };\r\n                            },\r\n                            onerror: function (xhr) { CustomAlert(xhr.responseText, \"Error\", \"error\"); },\r\n                            \"select\": true,\r\n                            \"tooltip\": \"Click to edit\",\r\n                            \"onsubmit\": function () {\r\n                                $(this).validate(); \n\r\n                                return ($(this).valid());\r\n                            },\r\n                            \"callback\": function () {\r\n                                HighlightObject(this); //animate\r\n\r\n                            },\r\n                            intercept: function (jsondata) {\r\n                                obj = jQuery.parseJSON(jsondata);\r\n                                // do something with obj.status and obj.other\r\n                                if (!obj.Error) {\r\n                                    return (obj.AddedRows[0][0]);\r\n\r\n                                } else {\r\n                                    CustomAlert(obj.Emsg, \"Error\", \"error\");\r\n                                    return originalValue;\r\n                                }\r\n                            }\r\n                        });\r\n                    $(nRow).find(\"select\").on(\"change\", function () {\r\n                        //POST!!!\r\n                        $.post(\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/AssetMappingActions.aspx?action=SelectDevice&id=\" + $(this).closest(\"tr\").attr(\"id\") + \"&val=\" + this.value).fail(function (xhr, status, error) { //Save changes\r\n                            CustomAlert(xhr.responseText, \"\", \"info\");\r\n                        });\r\n                    });\n\n                    $(nRow).find(\"input\").on(\"change\", function () {\r\n                        //POST!!!\n                        var id = $(this).closest(\"tr\").attr(\"id\");\n                        var value = this.checked;\n\r\n                        $.post(\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/AssetMappingActions.aspx?action=AllowOverwrite&id=\" + id + \"&val=\" + value).fail(function (xhr, status, error) { //Save changes\r\n                            CustomAlert(xhr.responseText, \"\", \"info\");\r\n                        });\r\n                    });\r\n\r\n                }\r\n                , \"fnInfoCallback\": function (iTotal) {\r\n                    window.itotal = iTotal;\r\n                    return \"Results: \" + iTotal;\r\n                }, \"fnServerData\": function (sSource, aoData, fnCallback) {\r\n\r\n                    $.ajaxSetup(({ cache: false }));\r\n                    $.getJSON(sSource, aoData, function (json) {\r\n                        //Here you can do whatever you want with the additional data\r\n                        window.assettypes = json.assettypes;\r\n\r\n                        //Call the standard callback to redraw the table\r\n                        fnCallback(json);\r\n                    });\r\n\r\n                }\r\n            });\r\n\r\n\r\n            $(\".colsearch\").on(\"keyup\", function () { window.idTable.fnFilter(this.value, $(this).parent().index()); });\r\n            $(\".colsearchselect\").on(\"change\", function () { window.idTable.fnFilter(this.options[this.selectedIndex].text, $(this).parent().index()); });\r\n\r\n            $(\".AddForm2\").on(\"click\", function (event) {\r\n                event.preventDefault();\r\n\r\n                StandardDialog(\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/AssetMappingActions.aspx?action=adddevice\", \"Add device\", function (data) {\r\n\r\n                    var dat = $.parseJSON(data);\r\n                    if (dat.Error) {\r\n                        CustomAlert(\"Error: \" + dat.Emsg, \"Error\", \"error\");\r\n                        return false;\r\n                    } else {\r\n                        //refresh table\r\n                        window.idTable.fnDraw();\r\n                    }\r\n                });\r\n            });\r\n\r\n\r\n            $(document).on(\"click\", \".SLassetType\", function () {\r\n\r\n                //TODO: if open -> return better solution\r\n                if (window.from == this) return;\r\n                window.from = this;\r\n\r\n                //get assettypes reload from server --> window.assettypes\r\n                $.ajaxSetup(({ cache: false }));\r\n                $.getJSON(\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/getJson.aspx?action=getassettypes\", function (data) {\r\n                    var assettypes = data;\r\n\r\n                    window.assettypes = assettypes.AddedRows;\r\n\r\n                    var select = $(window.from);\r\n                    var itt = $(window.from).find(\"option[selected='selected']\").text();\r\n                    select.find(\"option\").remove();\n                  \n                    if (select.attr('class').includes('colsearchselect')) {\n                        select.append($(\"<option value='' />\").val(\"\").text(\"\"));\r\n                    }\r\n\r\n                    for (var i = 0; i < window.assettypes.length; i++) {\r\n\r\n                        var v = window.assettypes[i][0];\r\n                        var k = window.assettypes[i][1];\r\n\r\n                        if (itt == v) select.append($(\"<option selected='selected' />\").val(k).text(v));\r\n                        else select.append($(\"<option />\").val(k).text(v));\r\n                    }\r\n                });\r\n            }); \r\n\r\n            $(\"#assetmapping_filter\").hide();\r\n\r\n\r\n            $(document).on(\"click\", \".removesnmp\", function (event) {\r\n                event.preventDefault();\r\n                var element = this;\r\n                CustomConfirmdialog('Are you sure you want to delete this row?', function (data) {\r\n                    if (data) {\r\n                        var $id = $(element).closest(\"tr\").attr(\"id\");\r\n                        $.post(element.href + \"&id=\" + $id, function (dat) {\r\n                            //reload table\r\n\r\n                            //refresh table\r\n                            window.idTable.fnDraw();\r\n                        });\r\n                    }\r\n                    else return false;\r\n                });\r\n            });\r\n\r\n            var changeingimg = -1;\r\n            $(document).on('click', '#edittsysassettypes td', function () {\r\n                if ($(this).attr('axis') === 'AssetTypeIcon16') changeingimg = $(this).parent().index();\r\n                else changeingimg = -1;\r\n            });\r\n\r\n            window.tables = MakeConfigtablesArray(\"#edittsysassettypes\", \"AssetMappingActions.aspx\", '{\"bDestroy\": true}', '', function (data) {\r\n                var items = '';\r\n                try { items = data.split('||'); } catch (ex) {}\r\n                if (data[0] == changeingimg != -1) $(\"#edittsysassettypes tbody tr:nth-child(\" + (changeingimg + 1) + \") td:first-child\").find('img').attr('src', '");
            writer.Write(LS.General.PathPrefix());
            writer.Write("images/' + items[2]);\r\n            });\n\n            $('#assetmapping_wrapper .dataTables_scrollBody').on('scroll', function () {\n                $('#assetmapping_wrapper .dataTables_scrollHead').scrollLeft($(this).scrollLeft());\r\n            });\r\n        });\r\n    </script>\r\n    <style type=\"text/css\">\r\n    #assetmapping_wrapper {\r\n        width: 100%;\r\n        float: left;\r\n    }\r\n    .disabled {\r\n        color: grey;\r\n    }\r\n    #assetmapping {\r\n        border-top: none; \r\n        \r\n    }\r\n    .dataTables_scroll {\r\n        border-right: 1px solid #B6B6B6;\r\n        border-bottom: 1px solid #B6B6B6;\n        margin-top: 15px;\n        margin-bottom: 15px;\r\n    }\n    #assetmapping_paginate .current {\n        font-weight: bold;\n        color: var(--global-orange-50-base);\n        cursor: default;\r\n    }\n    #assetmapping_paginate .paginate_button {\n        margin: 0px 5px;\n        font-size: 14px;\n        cursor: pointer;\r\n    }\n    #assetmapping_paginate .ellipsis {\n        user-select: none;\r\n    }\n    #assetmapping_paginate #assetmapping_previous {\n        margin-right: 16px;\n        font-size: 12px;\r\n    }\n    #assetmapping_paginate #assetmapping_next {\n        margin-left: 16px;\n        font-size: 12px;\r\n    }\r\n\r\n    .oidColumns {\n        overflow: hidden;\r\n        text-overflow: ellipsis;\n        max-width: 350px;\r\n    }\r\n    </style>\r\n\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void BuildMainContent(Control container) {
            container.SetRenderMethodDelegate(new RenderMethod(RenderMainContent));
        }

        private static void WriteLockClass(HtmlTextWriter writer, bool locked) {
            if (locked) {
                writer.Write("class=\"lock\"");
            }
        }

        private void RenderMainContent(HtmlTextWriter writer, Control container) {
            writer.Write("\n");

            LS.CustomControls.LsConfigBarControl assetTypesBar = new LS.CustomControls.LsConfigBarControl();
            assetTypesBar.Title = "Asset Types";
            assetTypesBar.OnlineHelp = HelpUrl;
            assetTypesBar.Top = true;
            writer.Write(assetTypesBar);

            writer.Write("\r\n<div class=\"content\">\n    ");
            if (!HasCloudConfiguration) {
                string infoBlockUrl = string.Concat(new object[] {
                    LS.General.PathPrefix(),
                    "InfoBlock.aspx?display=1&type=",
                    (int)LS.Enums.InfoBlockType.Static,
                    "&static=",
                    LS.Models.InfoBlocks.StaticInfoBlock.OtAssets.InfoBlockId
                });
                base.Server.Execute(infoBlockUrl);
            }
            writer.Write("\r\n    <a href=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/AssetMapping/AssetMappingActions.aspx?action=addassettype\" rel=\"edittsysassettypes\" class=\"btn AddForm\" title=\"Add Asset Type\"><img src=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Asset Type</a><br />\r\n<br />\r\n\r\n<table class=\"configtable\" id=\"edittsysassettypes\">\r\n<thead>\r\n    <tr>\r\n        <th></th>\r\n        <th class=\"dummy\"></th>\r\n        <th >Name</th>\r\n        <th>Icon 10x10</th>\r\n        <th>Icon 16x16</th>\r\n        <th>Icon 48x48</th>\r\n        <th width=\"16\"></th>\r\n    </tr>\r\n</thead>\r\n<tbody>\r\n");

            foreach (DataRow row in TsysAssetTypes.Rows) {
                bool isCloud = row["CloudId"] != System.DBNull.Value;
                bool isLocked = Lockeditems.Contains((int)row["AssetType"]) || isCloud;

                writer.Write("\r\n     <tr ");
                if (isLocked) {
                    writer.Write(" class=\"disabled\"");
                }
                writer.Write(" id=\"");
                writer.Write(HttpUtility.HtmlEncode(row["AssetType"]));
                writer.Write("\">\r\n        <td ");
                WriteLockClass(writer, isLocked);
                writer.Write("><img src=\"../../images/");
                writer.Write(HttpUtility.HtmlEncode(isCloud ? "network16.png" : row["AssetTypeIcon16"]));
                writer.Write("\"/></td>\r\n         <td class=\"dummy lock\" axis=\"AssetType\">");
                writer.Write(HttpUtility.HtmlEncode(row["AssetType"]));
                writer.Write("</td>\r\n        <td axis=\"AssetTypename\" ");
                WriteLockClass(writer, isLocked);
                writer.Write(">");
                writer.Write(HttpUtility.HtmlEncode(row["AssetTypename"]));
                writer.Write("</td>\r\n       \r\n        <td axis=\"AssetTypeIcon10\" ");
                WriteLockClass(writer, isLocked);
                writer.Write(">");
                writer.Write(HttpUtility.HtmlEncode(row["AssetTypeIcon10"]));
                writer.Write("</td>\r\n        <td axis=\"AssetTypeIcon16\" class=\"");
                writer.Write(isLocked ? "lock" : "changeingimg");
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(row["AssetTypeIcon16"]));
                writer.Write("</td>\r\n        <td axis=\"AssetTypeIcon48\" ");
                WriteLockClass(writer, isLocked);
                writer.Write(">");
                writer.Write(HttpUtility.HtmlEncode(row["AssetTypeIcon48"]));
                writer.Write("</td>\r\n        <td style=\"text-align: center;\" class=\"lock\">\r\n            ");
                if ((int)row["AssetType"] >= 900 && !isCloud) {
                    writer.Write("\r\n            <a href=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("Configuration/AssetMapping/AssetMappingActions.aspx\" rel=\"removeassettype\" class=\"table-action-deletelink\"><img src=\"../../images/delete16.png\" /></a>\r\n            ");
                }
                writer.Write("\r\n        </td>\r\n    </tr>\r\n   ");
            }

            writer.Write("\r\n      <tr class=\"dummy\">\r\n        <td><img src=\"#\" /></td>\r\n        \r\n        <td axis=\"AssetTypename\" ></td>\r\n         <td class=\"dummy lock\" axis=\"AssetType\"></td>\r\n        <td axis=\"AssetTypeIcon10\"></td>\r\n        <td axis=\"AssetTypeIcon16\"></td>\r\n        <td axis=\"AssetTypeIcon48\"></td>\r\n        <td style=\"text-align: center;\"><a href=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("Configuration/Assetmapping/Emailactions.aspx\" rel=\"removeassettype\" class=\"table-action-deletelink\"><img src=\"../../images/delete16.png\" /></a></td>\r\n    </tr>\r\n\r\n</tbody>\r\n</table>\r\n<br />\r\n<br class=\"clear\"/>\r\n<div class=\"clear\" style=\"height: 20px; width: 100%;\"></div>\r\n</div>  \r\n   \r\n    <div class=\"config\">\r\n<div id=\"ScanServerBlock\">\r\n    <div class=\"configblock\">\n        ");

            LS.CustomControls.LsConfigBarControl oidLookupBar = new LS.CustomControls.LsConfigBarControl();
            oidLookupBar.Title = "Device Snmp OID lookup";
            oidLookupBar.OnlineHelp = HelpUrl;
            writer.Write(oidLookupBar);

            writer.Write("\r\n        <div class=\"scanblockcontent\">\r\n          <a href=\"#\" title=\"Add Snmp OID\"  rel=\"adddevice\" class=\"AddForm2 btn\"><img src=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Snmp OID</a>\r\n          <br /><br />\r\n          \r\n          <div id=\"tblWrap\">\r\n            <table class=\"configtable\" id=\"assetmapping\" cellspacing=\"0\" cellpadding=\"0\" width=\"100%\"> \r\n                \r\n                   <thead>\r\n\r\n                <tr class=\"sortt\">\r\n                    <th >Snmp OID</th>\r\n                    <th>Type</th>\r\n                    <th>Model</th>\r\n                    <th>Manufacturer</th>\r\n                    <th>Allow overwrite\r\n                        <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            writer.Write(LS.General.PathPrefix());
            writer.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1Enable this checkbox to prioritize models found during scanning over the values in TsysOIDLookup.\" />\r\n                    </th>\r\n                    <th></th>\r\n                </tr>\r\n                <tr>\r\n                    <th><input type=\"text\" id=\"search_0\" class=\"colsearch\" data-testid=\"input-colsearch-search_0\" style=\"width: 100%\" /></th>\r\n                    <th><select class=\"SLassetType colsearchselect\" data-testid=\"select-colsearch\"></select></th>\r\n                    <th><input type=\"text\" id=\"search_2\" class=\"colsearch\" data-testid=\"input-colsearch-search_2\" style=\"width: 100%\"/></th>\r\n                    <th><input type=\"text\" id=\"search_3\" class=\"colsearch\" data-testid=\"input-colsearch-search_3\" style=\"width: 100%\"/></th>\r\n                    <th><select class=\"colsearchselect\" id=\"search_4\" data-testid=\"select-colsearch-search_4\"><option value=\"-1\" selected=\"selected\">All</option><option>Enabled</option><option>Disabled</option></select></th>\r\n                    <th></th>\r\n                </tr>\r\n            </thead>\r\n            <tbody>\r\n\r\n            </tbody>\r\n            <tfoot>\r\n            \r\n            </tfoot>\r\n            </table>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n<br class=\"clear\" />\r\n</div>\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void BuildControlTree(configuration_assetmapping_default_aspx page) {
            page.Title = "";
            page.MasterPageFile = "~/Configuration/Config.master";
            page.ResponseEncoding = "utf-8";
            page.EnableViewState = false;
            page.EnableEventValidation = false;
            this.InitializeCulture();
            base.AddContentTemplate("HeadContent", new CompiledTemplateBuilder(new BuildTemplateMethod(BuildHeadContent)));
            base.AddContentTemplate("MainContent", new CompiledTemplateBuilder(new BuildTemplateMethod(BuildMainContent)));
            IParserAccessor parser = page;
            parser.AddParsedSubObject(new LiteralControl("\r\n\r\n"));
            parser.AddParsedSubObject(new LiteralControl("\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildControlTree(this);
            base.AddWrappedFileDependencies(fileDependencies);
            base.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override int GetTypeHashCode() {
            return -1684195346;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
