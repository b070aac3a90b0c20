/*
 * Renders the package share and IP range location settings page inside the Deployment master page.
 * The constructor sets the page path and, once per type, builds the list of files the page depends
 * on. FrameworkInitialize then builds the control tree, registers those dependencies and turns on
 * request validation; the tree puts a title literal in HeadContent and a render delegate in
 * MainContent. At render time __RenderContent2 writes a style block and, when the request has no
 * "action" value, the client script, the run mode radios, the default share table and the IP range
 * location table. Markup varies with the current user's CONFIGURE_DEPLOYMENT and
 * MANAGE_CF_PACKAGE_SHARES roles and the inherited hasherror and MigrateToNetworkDiscovery flags,
 * and the script patches table cells from the AddedRows arrays that the action pages return.
 */
namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Data;
    using LS.CustomControls;
    using LS.Enums;
    using LS.Helpers;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Page class for the package shares page.
    /// </summary>
    public class deployment_packageshares_aspx : deployment_PackageShares, System.Web.IHttpHandler
    {
        /// <summary>
        /// Static, so it is shared by every instance of this page type; once set, later
        /// constructions skip rebuilding the dependency list.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Wrapped dependency list built by the first constructed instance and handed to
        /// AddWrappedFileDependencies in FrameworkInitialize for every request.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public deployment_packageshares_aspx()
        {
            // The page's own virtual path, set before anything else so that base members reading
            // it see the right value.
            base.AppRelativeVirtualPath = "~/deployment/PackageShares.aspx";

            // Only the first construction builds the dependency list. Every later instance reuses
            // the static value.
            if (!__initialized)
            {
                // Lists the page, both master pages in its chain and each one's code file. A page
                // that gains another master or include must be added here so it is tracked as
                // well.
                __fileDependencies = base.GetWrappedFileDependencies(new string[] {
                        "~/deployment/PackageShares.aspx",
                        "~/deployment/PackageShares.aspx.cs",
                        "~/deployment/Deployment.master",
                        "~/deployment/Deployment.master.cs",
                        "~/main.master",
                        "~/main.master.cs"});
                // Set only after __fileDependencies is assigned, so the flag never claims a list
                // that was not built.
                __initialized = true;
            }
        }


        /// <summary>
        /// Control tree builder method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl)
        {
            // Children are added through IParserAccessor, the same path the framework uses when
            // parsing markup.
            IParserAccessor __parser = __ctrl;

            // The whole HeadContent placeholder is this one literal, which gives the browser tab
            // its title.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n    <title>Deployment | PackageShares</title>\n"));
        }

        /// <summary>
        /// Control tree builder method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl)
        {
            // MainContent gets no child controls. Its output comes entirely from __RenderContent2
            // through this delegate, which also receives the container control.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
        }

        /// <summary>
        /// Render method
        /// </summary>
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            // The style block is written on every request, including ones with an "action" value,
            // so the CSS rules below always apply.
            __w.Write("\n    <style type=\"text/css\">\n        ");
            // When the inherited hasherror flag is false, the password hash header and cells are
            // hidden through their shared iprangelocationsPasswordHash class rather than left out
            // of the markup. The column count therefore stays the same in both cases.
            if (!hasherror)
            {
                __w.Write("\n             #iprangelocations .iprangelocationsPasswordHash {\n                display: none;\n             } \n        ");
            }
            // With MigrateToNetworkDiscovery set, the edit links, delete links and location name
            // cells are greyed out and made unclickable with pointer-events: none. The handlers
            // are still bound, but clicks never reach them.
            if (MigrateToNetworkDiscovery)
            {
                __w.Write("  \n            #iprangelocations #editLocation img, #iprangelocations .table-action-deletelink img { \n                filter: opacity(0.3); \n                cursor: default; \n            }\n            #iprangelocations #editLocation, #iprangelocations .table-action-deletelink, #iprangelocations td[axis=\'IPLocation\'] { \n                pointer-events: none; \n            } \n        ");
            }
            __w.Write(" \n    </style>\n    ");
            // Request["action"] searches query string, form, cookies and server variables. Any
            // request carrying an action value gets only the style block written above.
            if (Request["action"] == null)
            {
                // Column index 7 is zero-based, so it targets the eighth header (the first blank
                // 16px column): icon 0, name 1, start 2, end 3, share 4, username 5, hash 6. That
                // cell gets the #editLocation link. In the click handler, parents().eq(1) is the
                // row (eq(0) is the cell), and children 2 and 3 are the start and end IP cells.
                __w.Write("\n    <script type=\"text/javascript\">\n        var timout;\n        \n        window.tables = new Array();\n        $(document).ready(function () {\n            window.tables = MakeConfigtablesArray(\".configtableGO\", \"../configuration/Assetgroups/AssetgroupsActions.aspx\", {\n                \"aoColumnDefs\": [\n                    {\n                        \"mRender\": function () {\n                            var temp = $(\"<div/>\");\n                            var link = $(\"<a/>\", { href: \'#\'}).attr(\'id\', \'editLocation\');\n                            var img = $(\"<img />\", { src: \'");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/edit.png\'}).addClass(\"left icon2\");\n                            img.appendTo(link);\n                            link.appendTo(temp);\n                            return temp.html();\n                        },\"aTargets\": [7]}\n            ]});\n            $(\"#sharesLink\").addClass(\"active\");\n            \n            $(document).on(\'click\',\'#editLocation\', function (event) {\n                event.preventDefault();\n                var startIP = $(this).parents().eq(1).children().eq(2).text();\n                var endIP = $(this).parents().eq(1).children().eq(3).text();\n\n                ");
                // The edit handler body depends on role. CONFIGURE_DEPLOYMENT opens the full IP
                // location editor keyed by start and end IP. Failing that,
                // MANAGE_CF_PACKAGE_SHARES opens a share-only editor. A user with neither role
                // gets a handler that only suppresses the link.
                if (LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                {
                    __w.Write("\n                        StandardDialog(\"");
                    __w.Write(LS.General.PathPrefix());
                    // On success, the row is found by matching its Realstart and Realend cells
                    // against AddedRows[0][5] and [6]. Indices 0 to 4 then refill the name, start,
                    // end, share and username cells. A value of '1' at index 7 puts the online
                    // icon in nth-child(7), which is 1-based and is the password hash cell.
                    __w.Write("configuration/Assetgroups/AssetgroupsActions.aspx?action=editIPLocation&startIP=\"+startIP+\"&endIP=\"+ endIP ,\"Edit IP range location\", function (data) {\n                        var r = $.parseJSON(data);\n\n                        if (r.Error) {\n                            $(\".ui-dialog-buttonpane .verror\").remove();\n                            $(\".ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;\' class=\'verror\' data-cy=\'errormessage\'>  <span class=\'rred\'>Error while saving:<br /> \" + r.Emsg + \"</span><br></div>\");\n\n                            return false;\n                        }else{\n                            var row = $(\"#iprangelocations tbody\").children().filter(function() {\n                                if($(this).find(\"td[axis=\'Realstart\']\").html()== r.AddedRows[0][5] && $(this).find(\"td[axis=\'Realend\']\").html()== r.AddedRows[0][6]) {\n                                    return true;\n                                } else {\n                                    return false;\n                                }\n                            });\n                            row.find(\"td[axis=\'IPLocation\']\").html(r.AddedRows[0][0]);\n                            row.find(\"td[axis=\'Realstart\']\").html(r.AddedRows[0][1]);\n                            row.find(\"td[axis=\'Realend\']\").html(r.AddedRows[0][2]);\n                            row.find(\"td[axis=\'PackageShare\']\").html(r.AddedRows[0][3]);\n                            row.find(\"td[axis=\'ShareUsername\']\").html(r.AddedRows[0][4]);\n                            if(r.AddedRows[0][7] == \'1\') row.find(\"td:nth-child(7)\").html(\'<img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/online.png\" style=\"margin: 0 auto;\"/>\');\n                        }\n                    \n                        return true;\n                    });\n                ");
                }
                else if (LS.User.Current().IsInRole(LS.Enums.Permission.MANAGE_CF_PACKAGE_SHARES))
                {
                    // The row is located through its data-locationId attribute. HTML attribute
                    // names are case-insensitive, so jQuery reads it as 'locationid'.
                    __w.Write("\n                    var locationId = $(this).parents().eq(1).data(\'locationid\');\n\n                        StandardDialog(\"");
                    __w.Write(LS.General.PathPrefix());
                    // The reply layout differs from the full editor: index 0 is the share, 1 the
                    // username, 2 the password flag and 3 the location id used to find the row.
                    // Only the share, username and hash cells change.
                    __w.Write("deployment/PackageShareActions.aspx?action=editShareLocation&locationId=\" + locationId, \"Edit IP range location\", function (data) {\n                        var r = $.parseJSON(data);\n\n                        if (r.Error) {\n                            $(\".ui-dialog-buttonpane .verror\").remove();\n                            $(\".ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;\' class=\'verror\' data-cy=\'errormessage\'>  <span class=\'rred\'>Error while saving:<br /> \" + r.Emsg + \"</span><br></div>\");\n\n                            return false;\n                        } else {\n                            var row = $(\"#iprangelocations tbody\").children().filter(function () {\n                                if ($(this).data(\'locationid\') == r.AddedRows[0][3]) {\n                                    return true;\n                                } else {\n                                    return false;\n                                }\n                            });\n                            row.find(\"td[axis=\'PackageShare\']\").html(r.AddedRows[0][0]);\n                            row.find(\"td[axis=\'ShareUsername\']\").html(r.AddedRows[0][1]);\n                            if (r.AddedRows[0][2] == \'1\') row.find(\"td:nth-child(7)\").html(\'<img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/online.png\" style=\"margin: 0 auto;\"/>\');\n                        }\n\n                        return true;\n                    });\n                ");
                }
                // The radio values 1, 2 and 3 are posted unchanged as runMode to
                // DeploymentActions.aspx as soon as the selection changes. There is no save
                // button.
                __w.Write("\n            });\n            \n            $(document).on(\"change\",\"[name=\'defaultRunType\']\", function () {\n                var value = $(this).val();\n                $.post(\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("deployment/DeploymentActions.aspx\",{action:\'changeRunMode\',runMode:value});\n            });\n\n            $(\".info\").tooltip();\n\n        });\n        \n        $(document).on(\"click\", \"#editDefaultShare\",function(event) {\n            event.preventDefault();\n            StandardDialog(\"");
                __w.Write(LS.General.PathPrefix());
                // The default share dialog's reply uses index 0 for the share, 1 for the username
                // and 2 for the password flag. #passhashlbl only exists if the hash row was
                // rendered below, so setting its icon has no effect otherwise.
                __w.Write("deployment/PackageShareActions.aspx?action=editshare\" ,\"Edit\", function (data) {\n                    var r = $.parseJSON(data);\n                    if (r.Error) {\n                        $(\".ui-dialog-buttonpane .verror\").remove();\n                        $(\".ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;\' class=\'verror\' data-cy=\'errormessage\'>  <span class=\'rred\'>Error while saving:<br /> \" + r.Emsg + \"</span><br></div>\");\n                        return false;\n                    }else{\n                        var share = r.AddedRows[0][0];\n                        var name = r.AddedRows[0][1];\n                        if (r.AddedRows[0][2] == \'1\') $(\'#passhashlbl\').html(\'<img src=\"");
                __w.Write(LS.General.PathPrefix());
                // After a successful save the warning text is replaced with the milder version
                // used when a share is already set. Submitting #serverform is always cancelled, so
                // changes go only through the dialogs and $.post calls above.
                __w.Write("images/online.png\" style=\"margin: 0 auto;\"/>\');\n                        $(\"#shareLbl\").html(share);\n                        $(\"#usernameLbl\").html(name);\n                        $(\".shareWarning\").html(\"For security reasons it is best to provide a user with only read-execute rights on the shared folder.<br/>Keep in mind that using an administrator account is a severe security risk! This password will be accessible to all users.\");\n                    }\n                    return true;\n                });\n        });\n\n        $(document).on(\"submit\", \"#serverform\",function (event) {\n            event.preventDefault();\n        });\n    </script>\n    ");
                // The bar is written through Write(object), so its markup comes from the control's
                // string form rather than a control render pass.
                __w.Write(new LsConfigBarControl
                {
                    Title = "Settings",
                    Top = true,
                });
                __w.Write("\n    <div class=\"content\">\n        <strong style=\"margin-left: 10px\">Default run mode</strong>\n        <input type=\"radio\" name=\"defaultRunType\" data-testid=\"radio-defaultRunType-systemAccount\" id=\"localRbtn\" value=\"1\" style=\"margin-left: 10px\" ");
                // The system account radio is checked when the stored mode is "1" or the value is
                // DBNull. DBNull's string form is empty, so an unset mode fails the first test and
                // matches the second. That makes system account the default.
                __w.Write(HttpUtility.HtmlEncode(Settings["DeploymentRunMode"].ToString() == "1" || Settings["DeploymentRunMode"] == System.DBNull.Value ? "checked" : ""));
                __w.Write("/>\n        <label for=\"localRbtn\">System account</label>\n        <input type=\"radio\" name=\"defaultRunType\" data-testid=\"radio-defaultRunType-scanningCredentials\" id=\"systemRbtn\" value=\"2\" style=\"margin-left: 10px\" ");
                // Modes "2" and "3" have no fallback. An unknown stored value such as "4" leaves
                // all three radios unchecked.
                __w.Write(HttpUtility.HtmlEncode(Settings["DeploymentRunMode"].ToString() == "2" ? "checked" : ""));
                __w.Write("/>\n        <label for=\"systemRbtn\">Scanning credentials</label>\n        <input type=\"radio\" name=\"defaultRunType\" data-testid=\"radio-defaultRunType-currentlyLoggedOn\" id=\"loggedOnRbtn\" value=\"3\" style=\"margin-left: 10px\" ");
                __w.Write(HttpUtility.HtmlEncode(Settings["DeploymentRunMode"].ToString() == "3" ? "checked" : ""));
                __w.Write("/>\n        <label for=\"loggedOnRbtn\">Currently logged on</label>\n        <img class=\"info\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/unknown16.png\" style=\"cursor: help; margin-left:10px;\" title=\"To deploy a package on an asset, the deploying server will need access to the selected asset(s). The server can either schedule the task to be deployed under the Windows system account, with a predefined Windows scanning credential or with the currently logged on user.\"/>\n    </div>\n    ");
                __w.Write(new LsConfigBarControl
                {
                    Title = "Default package share",
                    OnlineHelp = "https://help.example/deploying-software-other-changes/deployment-requirements/ta-p/64326",
                });
                __w.Write("\n    <div class=\"content\">\n        ");
                // Both branches write a span with the same id and the shareWarning class, so the
                // script can swap the text after an edit. Only the wording differs: the stronger
                // warning appears while no share is filled in.
                if (!LS.CF.DeploymentActions.IsShareFilledIn())
                {
                    __w.Write("\n            <span id=\"emptyShareWarning\" style=\"border: 1px solid rgb(196, 196, 196);display: inline-block;border-radius: 3px;padding: 7px;margin-bottom: 10px;\">\n                <img src=\"");
                    __w.Write(HttpUtility.HtmlEncode(LS.General.PathPrefix()));
                    __w.Write("images/warning.gif\" style=\"vertical-align: top\"><h3 style=\"display: inline-block; margin: 0px 0px 5px 0px;\" class=\"shareWarning rred\">Provide an account with read-execute rights only on the shared folder. Using an administrator account is a severe security risk! This password will be accessible to all users.</h3>\n            </span>\n        ");
                }
                else
                {
                    __w.Write("\n            <span id=\"emptyShareWarning\" style=\"border: 1px solid rgb(196, 196, 196);display: inline-block;border-radius: 3px;padding: 7px;margin-bottom: 10px;\">\n                <img src=\"");
                    __w.Write(HttpUtility.HtmlEncode(LS.General.PathPrefix()));
                    __w.Write("images/warning.gif\" style=\"vertical-align: top\"><h3 style=\"display: inline-block; margin: 0px 0px 5px 0px;\" class=\"shareWarning rred\">For security reasons it is best to provide a user with only read-execute rights on the shared folder. <br/>Keep in mind that using an administrator account is a severe security risk! This password will be accessible to all users.</h3>\n            </span>     \n        ");
                }
                __w.Write("\n        <table id=\"defaultShareTbl\" cellspacing=\"0\">\n            <tr>\n                <td><label>Default package share</label></td>\n                <td style=\"text-align: right\"><label id=\"shareLbl\">");
                // Values from the inherited PackageShare source are HTML-encoded before they go
                // into the labels that the dialog callback later overwrites.
                __w.Write(HttpUtility.HtmlEncode(PackageShare["DefaultPackageShare"]));
                __w.Write("</label></td>\n            </tr>\n            <tr>\n                <td><label>Share username</label></td>\n                <td style=\"text-align: right\"><label id=\"usernameLbl\">");
                __w.Write(HttpUtility.HtmlEncode(PackageShare["DefaultShareUsername"]));
                __w.Write("</label></td>\n            </tr>\n            ");
                // The hash row appears only when a password is stored and its DefaultShareKeyHash
                // differs from the hash of the application-wide CredentialEncryption object. An
                // empty password or matching hashes writes no row.
                if (PackageShare["DefaultSharePassword"].ToString() != "")
                {
                    if (PackageShare["DefaultShareKeyHash"].ToString() != ((LS.CredentialEncryption)this.Application["CredentialEncryption"]).credentialEncryptionHash.ToString())
                    {
                        __w.Write("\n                <tr>\n                    <td><label>Password Hash</label></td>\n                    <td style=\"text-align: right\">\n                        <label id=\"passhashlbl\">\n                            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/bugsmall.gif\" style=\"margin: 0 auto;\" title=\"Packet share password and website hashes don\'t match.\"/>  \n                        </label>\n                    </td>\n                </tr>\n            ");
                    }
                }
                __w.Write("\n            <tr>\n                <td></td>\n                <td style=\"text-align: right\"><a href=\"#\" id=\"editDefaultShare\" class=\"btn\" data-cy=\"deployments-securityoptions-defaultpackageshare-edit\"><img src=\"");
                __w.Write(HttpUtility.HtmlEncode(LS.General.PathPrefix()));
                __w.Write("images/edit.png\" width=\"16\" height=\"16\" style=\"margin-top: -2px;\"/>&nbsp;Edit</a>\n                </td>\n            </tr>\n        </table>\n    </div>\n    ");
                __w.Write(new LsConfigBarControl
                {
                    Title = "IP address range locations",
                });
                __w.Write("\n    <div class=\"content\">\n        ");
                // Only CONFIGURE_DEPLOYMENT users see the info block and the add button. Others
                // see just the table.
                if (LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                {
                    // Runs InfoBlock.aspx in-process with display=1, the Static block type cast to
                    // its int value, and the id of the IP locations static block.
                    this.Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)InfoBlockType.Static + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.IpLocations.InfoBlockId);
                    // With MigrateToNetworkDiscovery set, the button is disabled, loses its Rel
                    // value and gets pointer-events: none. Adding is then blocked in three ways at
                    // once.
                    __w.Write(new LsButtonControl
                    {
                        ID = "addiprange",
                        Text = "Add IP range location",
                        Link = LS.General.PathPrefix() + "configuration/Assetgroups/AssetgroupsActions.aspx?action=frmaddiprangelocation",
                        Title = "Add IP range location",
                        IsDisabled = MigrateToNetworkDiscovery,
                        Class = "AddForm",
                        Rel = MigrateToNetworkDiscovery ? string.Empty : "iprangelocations",
                        CustomStyle = MigrateToNetworkDiscovery ? "pointer-events: none;" : string.Empty,
                        CypressAttribute = "deployments-securityoptions-addiprangelocation",
                        Icon = new LsIconControl
                        {
                            Image = "plus.png",
                            Size = 10,
                            CustomStyle = "padding-top: 2px;"
                        }
                    });
                    __w.Write("\n            <br />\n            <br />\n        ");
                }
                __w.Write("\n        <table id=\"iprangelocations\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable configtableGO\" style=\"float: inherit;\" data-cy=\"deployments-securityoptions-iprangelocations\">\n            <thead>\n                <tr>\n                    <th></th>\n                    <th>Location name</th>\n                    <th>IP-range start</th>\n                    <th>IP-range end</th>\n                    <th>Package share</th>\n                    <th>Share username</th>\n                    <th class=\"iprangelocationsPasswordHash\">Password hash</th>\n                    <th width=\"16\"></th>\n                    ");
                // This extra header column pairs with the delete cell written in each data row and
                // in the dummy row. All three use the same role test, so headers and cells stay
                // aligned.
                if (LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                {
                    __w.Write("\n                        <th width=\"16\"></th>\n                    ");
                }
                __w.Write("\n                   </tr>\n                   </thead>\n                   <tbody>\n                   ");
                // One table row is written per IprangeLocations row, in table order. Its
                // LocationID goes into data-locationId for the share-only edit handler.
                foreach (DataRow iprow in IprangeLocations.Rows)
                {
                    __w.Write("\n                <tr data-locationId=\"");
                    __w.Write(HttpUtility.HtmlEncode(iprow["LocationID"].ToString()));
                    __w.Write("\">\n                    <td><img src=\"");
                    __w.Write(HttpUtility.HtmlEncode(LS.General.PathPrefix()));
                    __w.Write("images/scanning-ip-range-16.png\" width=\"16\" height=\"16\" /></td>\n                    <td axis=\"IPLocation\" ");
                    // Users without CONFIGURE_DEPLOYMENT get the lock class on the name cell, as
                    // every other data cell already has.
                    if (!LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                    {
                        __w.Write(" class=\"lock\" ");
                    }
                    __w.Write(">");
                    __w.Write(HttpUtility.HtmlEncode(iprow["IPLocation"].ToString()));
                    __w.Write("</td>\n                    <td axis=\"Realstart\" class=\"ipv4 required startip lock\">");
                    __w.Write(HttpUtility.HtmlEncode(iprow["Realstart"].ToString()));
                    __w.Write("</td>\n                    <td axis=\"Realend\" class=\"ipv4 required endip lock\">");
                    __w.Write(HttpUtility.HtmlEncode(iprow["Realend"].ToString()));
                    __w.Write("</td>\n                    <td axis=\"PackageShare\" class=\"lock\">");
                    __w.Write(HttpUtility.HtmlEncode(iprow["PackageShare"].ToString()));
                    __w.Write("</td>\n                    <td axis=\"ShareUsername\" class=\"lock\">");
                    __w.Write(HttpUtility.HtmlEncode(iprow["ShareUsername"].ToString()));
                    __w.Write("</td>\n                    <td class=\"lock iprangelocationsPasswordHash\" style=\"text-align: center\">");
                    // An empty SharePassword shows the online icon. Any stored value shows the
                    // mismatch icon, whatever the hashes are.
                    if (iprow["SharePassword"].ToString() == "")
                    {
                        __w.Write("<img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/online.png\" style=\"margin: 0 auto;\"/>");
                    }
                    else
                        __w.Write("<img src=\"" + LS.General.PathPrefix() + "images/bugsmall.gif\" style=\"margin: 0 auto;\" title=\"Packet share password and website hashes don\'t match.\"/>");
                    __w.Write("</td>\n                    <td style=\"text-align: center;\" class=\"lock\"></td>\n                    ");
                    // The delete link is written only for CONFIGURE_DEPLOYMENT users, matching the
                    // extra header column.
                    if (LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                    {
                        __w.Write("\n                    <td style=\"text-align: center;\" class=\"lock\"><a href=\"#\" rel=\"deliplocation\" class=\"table-action-deletelink\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/delete16.png\" /></a></td>\n                    ");
                    }
                    __w.Write("\n                </tr>\n                ");
                }
                // The dummy row has no data-locationId and empty cells, but otherwise repeats the
                // data row's cells, axis attributes and role-dependent lock and delete markup. Any
                // change to the row layout needs the same change here.
                __w.Write("\n                <tr class=\"dummy\">\n                    <td><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/scanning-ip-range-16.png\" width=\"16\" height=\"16\" /></td>\n                    <td axis=\"IPLocation\" ");
                if (!LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                {
                    __w.Write(" class=\"lock\" ");
                }
                __w.Write("></td>\n                    <td axis=\"Realstart\" class=\"ipv4 required lock \"></td>\n                    <td axis=\"Realend\" class=\"ipv4 required lock\"></td>\n                    <td axis=\"PackageShare\" class=\"lock\"></td>\n                    <td axis=\"ShareUsername\" class=\"lock\"></td>\n                    <td class=\"lock iprangelocationsPasswordHash\" style=\"text-align: center\"></td>\n                    <td style=\"text-align: center;\" class=\"lock\"></td>\n                    ");
                if (LS.User.Current().IsInRole(LS.Enums.Permission.CONFIGURE_DEPLOYMENT))
                {
                    __w.Write("\n                    <td style=\"text-align: center;\" class=\"lock\"><a href=\"#\" rel=\"deliplocation\" class=\"table-action-deletelink\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/delete16.png\" /></a></td>\n                    ");
                }
                __w.Write("\n                </tr>\n            </tbody>\n        </table>\n    </div>    \n");
            }
        }

        /// <summary>
        /// Control tree builder method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(deployment_packageshares_aspx __ctrl)
        {
            // Relative to this page's folder, so this resolves to the Deployment master listed
            // among the dependencies.
            __ctrl.MasterPageFile = "Deployment.master";
            __ctrl.ResponseEncoding = "utf-8";
            // With view state and event validation off, the page keeps no postback state. Edits go
            // through the separate action pages the script calls.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // Runs culture setup while the tree is built, before the content templates are
            // attached.
            this.InitializeCulture();
            // Each template is instantiated into the master's content placeholder of the same
            // name. The names must match the placeholders the master defines.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));

            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            IParserAccessor __parser = __ctrl;

            // These literals are whitespace outside the content regions and add nothing visible.
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }


        /// <summary>
        /// FrameworkInitialize method
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // Base initialization comes first so the page is ready before the tree builder sets
            // master, encoding and templates.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Uses the list built in the constructor. Because the constructor runs before
            // FrameworkInitialize, the static value is set by now.
            this.AddWrappedFileDependencies(__fileDependencies);
            // Turns on request validation for this page. Request collections are checked when they
            // are read, which includes the Request["action"] lookup during rendering.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// GetTypeHashCode method
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed value instead of computing one, so every instance reports the same
            // code for this page type.
            return -916678127;
        }

        /// <summary>
        /// ProcessRequest method
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context)
        {
            // Adds nothing to the base handling; the whole request lifecycle, including rendering,
            // runs in the base class.
            base.ProcessRequest(context);
        }
    }
}
