/*
 * Renders the web-user configuration page. It shows web server and authentication details, the
 * built-in admin switch, HTTPS options, the website access groups, a custom login page layout
 * editor, the login popup banner and a table of logged-on users. The constructor sets the virtual
 * path and builds the shared file dependency list once. FrameworkInitialize then builds the
 * control tree, which binds the "HeadContent" and "MainContent" placeholders to render delegates.
 * Those delegates write HTML and script directly. The emitted script posts each change to
 * WebUserActions.aspx and redraws parts of the page from the JSON replies. Page state such as
 * config, customlayout, sessions, HasCloudConfiguration and Protocol comes from the inherited base
 * type.
 */
namespace ASP {
    
    
    /// <summary>
    /// Derives from the page's code-behind type, so all data the render methods read must be
    /// prepared there before rendering. It also implements IHttpHandler, so ASP.NET can hand
    /// requests straight to this class through ProcessRequest.
    /// </summary>
    public class configuration_webusers_default_aspx : global::configuration_WebUsers_Default, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance in the application domain. It is set after the
        /// first constructor stores the dependency list, so later instances reuse that list instead
        /// of building it again.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency object returned by GetWrappedFileDependencies.
        /// FrameworkInitialize registers it with every instance, which links the page to the .aspx
        /// file, both master pages and their code files.
        /// </summary>
        private static object __fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_webusers_default_aspx() {
            // Set on every instance, before the static check, so the path is always present on
            // each page object regardless of which instance built the dependencies.
            base.AppRelativeVirtualPath = "~/configuration/WebUsers/Default.aspx";
            if (!__initialized) {
                // Lists the page, its direct master Config.master, the outer master main.master,
                // and the code files behind all three. A change to any of these files affects this
                // page.
                string[] dependencies = new string[] {
                    "~/configuration/WebUsers/Default.aspx",
                    "~/configuration/Config.master",
                    "~/configuration/Config.master.cs",
                    "~/main.master",
                    "~/main.master.cs",
                    "~/configuration/WebUsers/Default.aspx.cs"
                };
                // Wraps the app-relative paths once into the form AddWrappedFileDependencies
                // expects, so later instances need no path work.
                __fileDependencies = base.GetWrappedFileDependencies(dependencies);
                // Set only after the field is assigned, so a later instance that sees true also
                // finds the list in place.
                __initialized = true;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__RenderContent1));
        }
        
        /// <summary>
        /// Writes the head block: stylesheet and script links, inline CSS for the layout and server
        /// info tables, and the page script. Every relative URL in that output, including those
        /// inside JavaScript string literals, is prefixed with the path prefix, so requests resolve
        /// from the application root. The parameterContainer argument is not read.
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Computed once and reused for every URL below, so the head output uses a single
            // consistent prefix.
            string prefix = LS.General.PathPrefix();
            // HTML-encoded because it is placed inside an href and a src attribute below. The
            // false argument is passed to GetWebversion as given.
            string webversion = System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false));
            __w.Write("\n    <link rel=\"stylesheet\" media=\"screen\" type=\"text/css\" href=\"");
            __w.Write(prefix);
            __w.Write("css/colorpicker/colorpicker.css\" />\n    <script type=\"text/javascript\" src=\"");
            __w.Write(prefix);
            __w.Write("js/colorpickerv2.js\"></script>\n    <link type=\"text/css\" rel=\"stylesheet\" href=\"");
            __w.Write(prefix);
            // The version string is appended as a query string, so the URL of this .aspx-served
            // stylesheet changes whenever the version value changes.
            __w.Write("css/WebsiteAccessGroups.css.aspx?");
            __w.Write(webversion);
            __w.Write("\"/>\n    <script type=\"text/javascript\" src=\"");
            __w.Write(prefix);
            // Same version query string as the stylesheet, applied to the script served through
            // WebsiteAccessGroups.js.aspx.
            __w.Write("js/WebsiteAccessGroups.js.aspx?");
            __w.Write(webversion);
            // On document ready, the script marks the #webaccess menu link active and makes each
            // #tsysWebroles cell that is not a .lock or .dummy cell editable, posting to
            // WebUserActions.aspx. submitdata sends the row as JSON with the table id as the
            // action. onsubmit validates the input. When the value contains a dot it asks for
            // confirmation; for example "DOM.AIN" asks, and a .windowslogin value first loses its
            // leading character. intercept returns AddedRows[0][0] as the cell's new text, in both
            // the success and the error branch.
            __w.Write("\"></script>\n    <title>Website Access | Configuration</title>\n    <style type=\"text/css\">\n        #customlayouttbl td {\n            border: 1px solid #B6B6B6;\n            font-size: 12px;\n            padding: 4px 7px;\n            text-align: left;\n        }\n\n            #customlayouttbl td td {\n                border: none !important;\n                padding: 0px;\n            }\n\n        #customlayouttbl td {\n            font-weight: bold;\n        }\n\n        .colorSelect {\n            cursor: pointer;\n            width: 23px\n        }\n\n        #headerbgexample, #footerbgexampl, #loginmessagediv {\n            min-width: 100px;\n        }\n\n        table#serverinfotbl {\n            width: 1365px;\n        }\n        table#serverinfotbl > tbody > tr > td:first-child {\n            width: 10%;\n        }\n    </style>\n    <script type=\"text/javascript\">\n        window.tables = new Array();\n        $(document).ready(function () {\n\n            //set menu act\n            $(\"#navigationLeft a#webaccess\").addClass(\"active\");\n            //Config tables\n\n            //   window.tables = MakeConfigtablesArray(\"#tsysWebroles\", \"WebUserActions.aspx\");\n            $(\"#tsysWebroles tr td:not(.lock, .dummy)\").editable(\"WebUserActions.aspx\",\n                {\n\n                    height: \"16px\",\n                    \"submitdata\": function (value, settings) {\n\n\n\n\n                        //get action\n                        var act = $(this).closest(\"table\").attr(\"id\");\n\n\n\n                        return GetSubmitJSONrowUn(this, act); //get and return jsonRow data\n                    },\n                    onerror: function (settings, original, xhr) { CustomAlert(xhr.responseText, \"Error\", \"error\"); },\n                    \"select\": true,\n                    \"tooltip\": \"Click to edit\",\n                    \"onsubmit\": function (settings, original) {\n\n                        //var input = $(this).children().first();\n                        $(this).children().first().attr(\"class\", $(this).parent().attr(\"class\"));\n                        $(this).children().first().addClass(\"nospecialsigns\"); //auto add specialsign checking\n\n                        //Validate !!!\n                        $(this).validate();\n                        var isValid = $(this).valid();\n                        if (!isValid) return false;\n\n                        var val = $(\".netbios\", this).attr(\"value\") || \"\";\n                        var t = val[0] != \".\";\n                        if ($(\".netbios\", this).hasClass(\"windowslogin\")) val = val.substr(1, val.length);\n                        if (val.indexOf(\".\") != -1) {\n\n                            settings.onblur = \"ignore\"; //LOST FOCUS FIX\n                            var v = confirm(\"A netbiosname normally doesn't contains a '.',\\n\\r are you sure this is correct?\");\n                            // var v = Confirmdialog(\"A netbiosname normally doesn't contains a '.',\\n\\r are you sure this is correct?\"); \n                            if (!v) isValid = false;\n                        }\n                        return (isValid);\n                    },\n                    \"callback\": function (data) {\n                        HighlightObject(this); //animate\n                    },\n                    data: function (data) {\n                        return data;\n                    },\n                    intercept: function (jsondata) {\n                        var obj = jQuery.parseJSON(jsondata);\n\n\n                        // do something with obj.status and obj.other\n\n                        if (!obj.Error) {\n                            var v = obj.AddedRows[0][0];\n                            return (v);\n\n                        } else {\n\n\n                            CustomAlert(obj.Emsg, \"Error\", \"error\");\n                            return (obj.AddedRows[0][0]);\n                        }\n                    }\n\n                });\n\n            $('.colorSelect').each(function () {\n                var dit = $(this);\n                initiateColorpicker(dit, function (colpkr) {\n                    $.post('");
            __w.Write(prefix);
            // The colorpicker callback posts the element id and its background colour, converted
            // to hex by rgb2hex, to the loginlayout action. The reply's AddedRows[0] refreshes the
            // preview. GetSubmitJSONrowUn builds JSON from the row's cells that have an axis
            // value, skipping the edited cell and any cell holding a form. It adds originalvalue,
            // the row id and the action. For example, it yields
            // {"name":"Admins","originalvalue":"Old","row_id":"r5","action":"tsysWebroles"}.
            // Backslashes and quotes are escaped before $.parseJSON.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=loginlayout', { name: dit.attr('id'), value: rgb2hex(dit.css('backgroundColor')) }, function (data) {\n                        data = JSON.parse(data);\n                        if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                        else showCustomLayout(data.AddedRows[0]);\n                    });\n                });\n            });\n\n            $('#loginmessage').cleditor({\n                width: '420px',\n                height: '200px',\n                controls:\n                    \"bold italic underline strikethrough subscript superscript font removeformat | undo redo | \" +\n                    \"link unlink | cut copy paste pastetext | source\"\n            });\n            $(\"#loginmessage\").cleditor().change(function () { changeLoginLayout($(\"#loginmessage\")); });\n\n            $('#loginmessageposition').LSSlimSelect(false);\n        });\n\n\n\n\n        /* This function find closest table row and returns JSON data (td.title:value) */\n        function GetSubmitJSONrowUn(from, action) {\n\n\n            //from = this\n            //get table Json\n            var row = \"\";\n            $(from).closest(\"tr\").map(function () {\n                return $(this).find('td').map(function () {\n                    var title = $(this).attr(\"axis\");\n\n\n                    var v = $(this).html().replace(/\\\\/g, \"\\\\\\\\\"); // replace escape char !!!\n                    v = v.replace(/\"/g, '\\\\\"'); // replace \" char !!!\n                    //alert(title +\"--\"+$(this).has('form').length);\n                    //alert($(from).html());\n\n                    if ((title != undefined && title != \"\") && $(this).has('form').length == 0 && $(this).index() != $(from).index()) { //IE7 title BUG \"\"\n\n                        row += '\"' + $.trim(title) + '\":\"' + $.trim(v) + '\",'; //FIX \",,\"\n                        return '\"' + $.trim(title) + '\":\"' + $.trim(v) + '\",';\n                    }\n                }).get();\n            }).get();\n            //Add original value=>PK issues\n            var orv = $.trim(from.revert).replace(/\\\\/g, \"\\\\\\\\\");\n            orv = orv.replace(/\"/g, '\\\\\"'); // replace \" char !!!\n            row += '\"originalvalue\":\"' + orv + '\",';\n\n            //addrowid\n            var rowid = $(from).closest(\"tr\").attr(\"id\");\n            if (rowid != undefined) row += '\"row_id\":\"' + rowid + '\",';\n\n\n            //if is checkbox or select ADD value\n            if ($(from).is(\"input:checkbox\")) {\n                var value = $(from).prop(\"checked\") ? 1 : 0;\n                row += '\"' + $(from).prop(\"title\") + '\":\"' + value + '\",';\n            } else if ($(from).is(\"select\")) {\n                var value = $(from).val();\n                row += '\"' + $(from).prop(\"title\") + '\":\"' + value + '\",';\n            }\n\n            row += '\"action\":\"' + $.trim(action) + '\"}'; //Add action\n            var ret = \"{\" + row;\n\n\n\n            ret = $.parseJSON(ret);\n\n            return ret;\n        }\n\n        $(document).on('change', '#enableHttps', function (e) {\n            var value = $(this).is(\":checked\");\n\n            $(\"#httpsPort\").prop(\"disabled\", !value);\n            $.post(\"");
            __w.Write(prefix);
            // The checkbox state is sent as the text true or false in the value query parameter.
            // Because this handler is bound only to #adminlogin, adm ends up as '1' or '0' from
            // that checkbox. Emsg 'ex1' or 'ex3' with Error set shows a fixed message and
            // re-checks the box. 'ex2' only shows an info message.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=toggleHttps&value=\" + value);\n        });\n\n        $(document).on('change', '#adminlogin', function () {\n            var element = $(this);\n            $.post('");
            __w.Write(prefix);
            // A change to either banner control posts both values together, so the server always
            // receives the checkbox state and the selected file name as a pair.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=customlogin', { adm: (element.attr('id') == 'customlogin' && element.prop('checked') ? '1' : ($('#adminlogin').prop('checked') ? '1' : '0')) }, function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    CustomAlert(data.Emsg === 'ex1' ? 'You can\\'t turn this off while being logged in as Built-in admin.' : (data.Emsg === 'ex3' ? 'No other users seem to have website configuration permissions.' : data.Emsg), 'Error', 'error');\n                    element.prop('checked', true);\n                }\n                if (data.Emsg === 'ex2') CustomAlert('No other users seem to have website configuration permissions. Make sure you either add this role to a user <br/> or have got Windows groups or users configured for a role with this permission.', 'Info', 'info');\n            });\n        });\n\n        $(document).on('change', '#showbanner', function () { bannerChange($(this)); });\n        $(document).on('change', '#banner', function () { bannerChange($(this)); });\n        function bannerChange(element) {\n            $.post('");
            __w.Write(prefix);
            // The preview fetches customdata/<selected name> and shows its content in a confirm
            // dialog. An empty selection or a failed GET only raises an alert and sends nothing to
            // the server.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=setbanner', { showbanner: ($('#showbanner').prop('checked') ? '1' : '0'), banner: $('#banner').val() }, function (data) {\n                data = JSON.parse(data);\n                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n            });\n        }\n        $(document).on('click', '#showbannerexample', function (e) {\n            e.preventDefault();\n            if ($('#banner').val() != '') $.get('");
            __w.Write(prefix);
            // On focusout, the height inputs are reduced to their leading integer: "40px" becomes
            // 40, and "abc" yields NaN and is replaced by 35. Leaving the message editor switches
            // cleditor back to rich text before saving. changeLoginLayout skips .colorSelect
            // inputs, because the colorpicker callback posts those. It shows a warning when a
            // height is outside 16 to 75, then posts the element id with either the passed value
            // or the trimmed field value. Checkboxes pass 1 or 0.
            __w.Write("customdata/' + $('#banner').val(), function (data) {\n                CustomConfirmdialog(data, function (conf) {\n                }, '2');\n            }).fail(function () {\n                CustomAlert('File not found.', 'Error', 'error');\n            });\n            else CustomAlert('No filename filled in.', 'Error', 'error');\n        });\n        $(document).on('focusout', '#customlayouttbl input[type=\"text\"], #customlayouttbl textarea, #customlayouttbl iframe', function (e) {\n            if ($(this).attr('id') === 'loginheaderheight' || $(this).attr('id') === 'loginfooterheight') {\n                $(this).val(parseInt($(this).val()));\n                if ($(this).val() === 'NaN') $(this).val('35');\n            }\n            else if ($(this).attr('id') === 'loginmessage') {\n                $('#customlayouttbl .cleditorButton[title=\"Show Rich Text\"]').trigger('click');\n            }\n            changeLoginLayout($(this));\n        });\n        $(document).on('change', '#customlayouttbl select', function (e) {\n            changeLoginLayout($(this));\n        });\n        $(document).on('change', '#customlayouttbl input[type=\"checkbox\"]', function (e) {\n            changeLoginLayout($(this), $(this).prop('checked') ? 1 : 0);\n        });\n        function changeLoginLayout(element, val) {\n            if (!element.hasClass('colorSelect')) {\n                if (parseInt($('#loginheaderheight').val()) > 75 || parseInt($('#loginheaderheight').val()) < 16) $('#loginheaderheightwarning').show();\n                else $('#loginheaderheightwarning').hide();\n                if (parseInt($('#loginfooterheight').val()) > 75 || parseInt($('#loginfooterheight').val()) < 16) $('#loginfooterheightwarning').show();\n                else $('#loginfooterheightwarning').hide();\n                $.post('");
            __w.Write(prefix);
            // A successful reply trims the field and passes AddedRows[0] to showCustomLayout.
            // Pressing Enter in a layout input blurs it, which triggers the focusout save.
            // showCustomLayout reads the row by position: 0 logo, 1 header height, 2 header image,
            // 3 header colour, 4 footer text, 5 footer text colour, 6 footer height, 7 footer
            // image, 8 footer colour, 9 message, 10 message colour, 11 to 13 show flags for
            // message, header and footer. An image name wins over a colour.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=loginlayout', { name: element.attr('id'), value: (val === undefined ? element.val().trim() : val.toString().trim()) }, function (data) {\n                    data = JSON.parse(data);\n                    if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                    else {\n                        element.val(element.val().trim());\n                        showCustomLayout(data.AddedRows[0]);\n                    }\n                });\n            }\n        }\n        $(document).on('keyup', '#customlayouttbl input', function (e) {\n            if (e.which === 13) $(this).blur();\n        });\n        function showCustomLayout(row) {\n            $('#headerbgexample').parent().html('<div id=\"headerbgexample\" style=\"width: 350px; height: ' + row[1] + 'px; margin-top: 5px; background: ' + (row[2] != '' ? ('url(");
            __w.Write(prefix);
            // Completes the header background url and starts the logo img, whose height equals
            // row[1] and whose file comes from customdata.
            __w.Write("customdata/' + row[2] + ') repeat') : row[3]) + ';\"><img id=\"loginlogoexample\" height=\"' + row[1] + '\" alt=\"\" src=\"");
            __w.Write(prefix);
            // The footer preview uses row[6] for both line-height and height, so a single line of
            // text is vertically centred in the bar.
            __w.Write("customdata/' + row[0] + '\"/></div>');\n            $('#footerbgexample').parent().html('<div id=\"footerbgexample\" style=\"padding: 0px 5px; font-weight: normal; line-height: ' + row[6] + 'px; height: ' + row[6] + 'px; margin-top: 5px; background: ' + (row[7] != '' ? ('url(");
            __w.Write(prefix);
            // Show flags compare against the string '0', so any other value, including '1', shows
            // the part. Message placement reads the current select value rather than the reply:
            // '2' pins the message to the bottom, anything else to the top.
            __w.Write("customdata/' + row[7] + ') repeat') : row[8]) + '; color: ' + row[5] + ';\">' + row[4] + '</div>');\n            $('#loginmessagediv').css({ 'color': row[10], 'max-height': '135px', 'max-width': '250px', 'overflow': 'auto' }).html(row[9]);\n            if (row[12] === '0') $('#headerbgexample').hide();\n            else $('#headerbgexample').show();\n            if (row[13] === '0') $('#footerbgexample').hide();\n            else $('#footerbgexample').show();\n            if (row[11] === '0') $('#loginmessagediv').hide();\n            else $('#loginmessagediv').show();\n            if ($('#loginmessageposition').val() === '2') $('#loginmessagediv').css({ 'bottom': '15px', 'top': 'auto' });\n            else $('#loginmessagediv').css({ 'bottom': 'auto', 'top': '15px' });\n        }\n\n        $(document).on('change', '#enableHttps', function (e) {\n            var value = $(this).is(\":checked\");\n\n            $(\"#httpsPort\").prop(\"disabled\", !value);\n            $.post(\"");
            __w.Write(prefix);
            // This #enableHttps handler also reveals the restart notice after posting. The
            // #httpsPort change handler sends the raw field value to changeHttpsPort without
            // checking it here.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=toggleHttps&value=\" + value);\n            $('#enableHttpsChange').show();\n        });\n\n        $(document).on('change', '#httpsPort', function (e) {\n            var value = $(this).val();\n            $.post(\"");
            __w.Write(prefix);
            // Clear-all asks for confirmation, then posts clearwebsiteaccess with no groups
            // parameter. On success it resets the access table to page 0 and clears the name
            // filter. It sets the found and UAC filters to -1 before reloading the table inside
            // #websiteAccessGroupsWrap.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=changeHttpsPort&value=\" + value);\n        });\n\n        $(document).on('click', '#clearwebsiteaccess', function (e) {\n            e.preventDefault();\n            CustomConfirmdialog('Are you sure you want to give everyone access to the Ralvorix website?', function (data) {\n                if (data) {\n                    $.post('");
            __w.Write(prefix);
            // The cleared groups come from the value of the .selectedAccesGroups element inside
            // the wrapper. When no .websiteAccessGroupsCheckbox is checked, the handler only shows
            // a notice and posts nothing.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=clearwebsiteaccess', function (data) {\n                        data = JSON.parse(data);\n                        if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                        else {\n                            $('.fakeWebsiteAccessGroupsHeader').attr('data-page', '0');\n                            $('.websiteAccessGroupsNameFilter').val('');\n                            $('.websiteAccessGroupsFoundFilter').val('-1');\n                            $('.websiteAccessGroupsUacFilter').val('-1');\n                            ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                        }\n                    });\n                }\n                else return false;\n            });\n        });\n\n        $(document).on('click', '#clearwebsiteaccessselected', function (e) {\n            e.preventDefault();\n            if ($('.websiteAccessGroupsCheckbox:checked').length === 0) {\n                CustomAlert('No groups selected.', 'Info', 'info')\n            }\n            else {\n                CustomConfirmdialog('Are you sure you want to remove website access for these groups?', function (data) {\n                    if (data) {\n                        $.post('");
            __w.Write(prefix);
            // Deleting a single group takes its id from the row's data-groupid attribute.
            // stopPropagation keeps the click from also reaching handlers on the surrounding row.
            // On success only the table is reloaded; the filters and page are left as they were.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=clearwebsiteaccess', { groups: $('#websiteAccessGroupsWrap .selectedAccesGroups').val() }, function (data) {\n                            data = JSON.parse(data);\n                            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                            else {\n                                $('.fakeWebsiteAccessGroupsHeader').attr('data-page', '0');\n                                $('.websiteAccessGroupsNameFilter').val('');\n                                $('.websiteAccessGroupsFoundFilter').val('-1');\n                                $('.websiteAccessGroupsUacFilter').val('-1');\n                                ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                            }\n                        });\n                    }\n                    else return false;\n                });\n            }\n        });\n\n        $(document).on('click', '.deleteWebsiteAccessGroup', function (e) {\n            e.preventDefault();\n            e.stopPropagation();\n            var groupId = $(this).closest('tr').attr('data-groupid');\n            CustomConfirmdialog('Are you sure you want to remove website access for this group?', function (data) {\n                if (data) {\n                    $.post('");
            __w.Write(prefix);
            // StandardDialog loads the action with includewebsiteaccess=0. Its callback returns
            // false on error, after replacing any earlier .verror message in the button pane, so
            // the dialog stays open. It returns true after reloading the table.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=clearwebsiteaccess', { groups: groupId }, function (data) {\n                            data = JSON.parse(data);\n                            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                            else ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                        });\n                }\n                else return false;\n            });\n        });\n\n        $(document).on('click', '#editwebsiteaccess', function (e) {\n            e.preventDefault();\n            StandardDialog('");
            __w.Write(prefix);
            // Uses the same error display and reload pattern as the group dialog, against the
            // addcustomgroup action.
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=changewebsiteaccess&includewebsiteaccess=0', 'Add Groups to Website Access', function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    $(\".ui-dialog-buttonpane .verror\").remove();\n                    $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>\" + data.Emsg + \"</span><br></div>\");\n                    return false;\n                }\n                else {\n                    ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                    return true;\n                }\n            });\n        });\n\n        $(document).on('click', '#addcustomgroup', function (e) {\n            e.preventDefault();\n            StandardDialog('");
            __w.Write(prefix);
            __w.Write("configuration/WebUsers/WebUserActions.aspx?action=addcustomgroup', 'Add Custom User or Group to Website Access', function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    $(\".ui-dialog-buttonpane .verror\").remove();\n                    $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>\" + data.Emsg + \"</span><br></div>\");\n                    return false;\n                }\n                else {\n                    ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                    return true;\n                }\n            });\n        });\n    </script>\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__RenderContent2));
        }
        
        /// <summary>
        /// Runs InfoBlock.aspx inside the current request through Server.Execute, so its output
        /// appears where the call is made in the page. The enum is cast to int, so the query string
        /// carries its number rather than its name. For example, id 7 gives
        /// "&lt;prefix&gt;InfoBlock.aspx?display=1&amp;type=&lt;number of Static&gt;&amp;static=7".
        /// </summary>
        private void ExecuteInfoBlock(int staticInfoBlockId) {
            base.Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Enums.InfoBlockType.Static + "&static=" + staticInfoBlockId);
        }
        
        /// <summary>
        /// Writes the main body in order: server security table, the custom login layout (only when
        /// the user identity is not authenticated), the login popup banner, then the logged-on
        /// users table. Several rows change with IIS Express detection and with
        /// Request.IsAuthenticated. Help text comes from ExecuteInfoBlock.
        /// </summary>
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n    ");
            // HtmlTextWriter.Write(object) writes the object's ToString() result, so the bar
            // control is emitted as text, not added as a child control. Only this first bar sets
            // Top.
            __w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "WebServer Security", Top = true });
            __w.Write("\n    ");
            // IIS Express is detected by finding "iisexpress.config" in the lower-cased process
            // command line. InStr returns -1 when the text is absent. The result selects the web
            // server label, two info blocks and whether the HTTPS row appears.
            bool isIisExpress = LS.Strings.InStr(System.Environment.CommandLine.ToLowerInvariant(), "iisexpress.config") != -1;
            __w.Write("\n    <table border=\"0\" cellspacing=\"4\" cellpadding=\"4\" id=\"serverinfotbl\">\n    <tbody>\n        <tr>\n            <td valign=\"top\"><strong>Web server:</strong></td>\n            <td class=\"stippel\" valign=\"top\">");
            if (isIisExpress) {
                __w.Write("IIS Express");
            } else {
                // Outside IIS Express, the web server name comes from the SERVER_SOFTWARE server
                // variable, HTML-encoded because it is written into markup.
                __w.Write(System.Web.HttpUtility.HtmlEncode(base.Request.ServerVariables["SERVER_SOFTWARE"]));
            }
            __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\"><strong>Authentication:</strong></td>\n            <td class=\"stippel\" valign=\"top\">\n                <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                    ");
            // An already authenticated request is reported as integrated Windows authentication.
            // Otherwise the page states that Windows credentials are asked for.
            if (base.Request.IsAuthenticated) {
                __w.Write("\n                        <tr>\n                            <td valign=\"top\">Integrated  windows authentication</td>\n                        </tr>\n                    ");
            } else {
                __w.Write("\n                        <tr>\n                            <td valign=\"top\">Ask  for Windows username and password</td>\n                        </tr>\n                    ");
            }
            __w.Write("\n                    <tr>\n                        <td>\n                            ");
            // Picks the IIS Express or the IIS help block for integrated authentication, using the
            // same detection as above.
            ExecuteInfoBlock((isIisExpress ? LS.Models.InfoBlocks.StaticInfoBlock.IntegratedAuthenticationIisExpress : LS.Models.InfoBlocks.StaticInfoBlock.IntegratedAuthenticationIis).InfoBlockId);
            __w.Write("\n                        </td>\n                    </tr>\n                    ");
            // The multi-factor authentication help appears only when HasCloudConfiguration is
            // false.
            if (!HasCloudConfiguration) {
                __w.Write("\n                        <tr>\n                            <td>\n                                ");
                ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.MultiFactorAuthentication.InfoBlockId);
                __w.Write("\n                            </td>\n                        </tr>\n                    ");
            }
            __w.Write("\n                </table>\n            </td>\n        </tr>\n        ");
            // The built-in admin row is rendered only for unauthenticated requests, which matches
            // the script's error text about being logged in as the built-in admin. The config
            // table must have a first row whose adminlogin value bool.Parse accepts ("True" or
            // "False", ignoring case); any other text throws.
            if (!base.Request.IsAuthenticated) {
                __w.Write("<tr>\n                <td valign=\"top\"><strong>Built-in admin:</strong></td>\n                <td class=\"stippel\" valign=\"top\">\n                    <table cellpadding=\"2\" cellspacing=\"0\" style=\"width: 100%;\">\n                        <tr>\n                            <td valign=\"top\">\n                                <input type=\"checkbox\" data-description=\"Allow built-in admin\" id=\"adminlogin\" name=\"adminlogin\" ");
                // The adminlogin flag pre-checks the box, which the #adminlogin change script
                // posts back to the customlogin action.
                if (bool.Parse(config.Rows[0]["adminlogin"].ToString())) {
                    __w.Write("checked=\"checked\"\n                                    ");
                }
                __w.Write(" />\n                                <label for=\"adminlogin\">Allow built-in admin</label>\n                            </td>\n                        </tr>\n                        <tr>\n                            <td>\n                                ");
                ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.AllowBuiltInAdmin.InfoBlockId);
                __w.Write("\n                            </td>\n                        </tr>\n                    </table>\n                </td>\n            </tr>\n        ");
            }
            __w.Write("\n        <tr>\n            <td valign=\"top\"><strong>Website protocol:</strong></td>\n            <td class=\"stippel\" valign=\"top\">\n                <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                    <tr>\n                        <td valign=\"top\">");
            // Protocol is written into the table cell as it stands, without encoding.
            __w.Write(Protocol);
            __w.Write("</td>\n                    </tr>\n                    <tr>\n                        <td>\n                            ");
            // Picks the IIS Express or the IIS configuration help block for the protocol row.
            ExecuteInfoBlock((isIisExpress ? LS.Models.InfoBlocks.StaticInfoBlock.ConfigureIisExpress : LS.Models.InfoBlocks.StaticInfoBlock.ConfigureIis).InfoBlockId);
            __w.Write("\n                        </td>\n                    </tr>\n                </table>\n            </td>\n        </tr>\n        ");
            // The HTTPS row, its checkbox and the restart notice exist only under IIS Express. The
            // #enableHttps script handlers find no element otherwise.
            if (isIisExpress) {
                __w.Write("\n            <tr>\n                <td valign=\"top\"><strong>HTTPS:</strong></td>\n                <td class=\"stippel\"  valign=\"top\">\n                    <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                        <tr>\n                            <td valign=\"top\">\n                                <input type=\"checkbox\" id=\"enableHttps\" name=\"enableHttps\" ");
                // ForceHttps must also parse as a bool. The restart notice starts hidden and is
                // shown by script after a change.
                if (bool.Parse(config.Rows[0]["ForceHttps"].ToString())) {
                    __w.Write("checked");
                }
                __w.Write(" />\n                                <label for=\"enableHttps\">Force https when configured</label>\n                                <label id=\"enableHttpsChange\" class=\"rred\" style=\"display: none;\">Changes to this setting require a restart of the IIS Express Service to take effect.</label>\n                            </td>\n                        </tr>\n                        <tr>\n                            <td>\n                                ");
                ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.MoreSecureIisExpress.InfoBlockId);
                __w.Write("\n                            </td>\n                        </tr>\n                    </table>\n                </td>\n            </tr>\n        ");
            }
            __w.Write("\n        <tr>\n            <td valign=\"top\"><strong>Reset settings:</strong></td>\n            <td class=\"stippel\" valign=\"top\">\n                <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                    <tr>\n                        <td>\n                            ");
            // Help text for resetting web user roles; this row has no control of its own.
            ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.ResetWebUserRoles.InfoBlockId);
            __w.Write("\n                        </td>\n                    </tr>\n                </table>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\"><strong>Website access:</strong></td>\n            <td valign=\"top\">\n                <table border=\"0\" cellspacing=\"2\" cellpadding=\"2\" style=\"width: 100%;\">\n                    <tr>\n                        <td>\n                            ");
            ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.RestrictWebsiteAccess.InfoBlockId);
            // The "Add group(s)" and "Add custom user or group" buttons have an empty href. Their
            // click handlers call preventDefault, so the page does not reload.
            __w.Write("\n                        </td>\n                    </tr>\n                    <tr>\n                        <td>\n                            <br />\n                            <a href=\"\" class=\"btn\" id=\"editwebsiteaccess\" style=\"margin-left: 5px;\">\n                                <img alt=\"\" width=\"10\" height=\"10\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/plus.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Add group(s)\n                            </a>\n                            &nbsp;\n                            <a href=\"\" class=\"btn\" id=\"addcustomgroup\">\n                                <img alt=\"\" width=\"10\" height=\"10\" src=\"");
            __w.Write(LS.General.PathPrefix());
            // Both clear buttons start hidden with display: none; the handlers in the head script
            // act only after they are made visible.
            __w.Write("images/plus.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Add custom user or group\n                            </a>\n                            &nbsp;\n                            <a href=\"\" class=\"btn\" id=\"clearwebsiteaccessselected\" style=\"display: none;\">\n                                <img width=\"10\" height=\"10\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/delete.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Clear selected groups\n                            </a>\n                            &nbsp;\n                            <a href=\"\" class=\"btn\" id=\"clearwebsiteaccess\" style=\"display: none;\">\n                                <img width=\"10\" height=\"10\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/red_cross.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Clear all groups\n                            </a>\n                            <br />\n                            <div id=\"websiteAccessGroupsWrap\" class=\"dynamicTableWrapper\">\n                                ");
            // The access group table is rendered inline with includewebsiteaccess=1. The add
            // dialog uses 0. ReloadWebsiteAccessGroups later refreshes this same wrapper.
            base.Server.Execute(LS.General.PathPrefix() + "configuration/WebsiteAccessGroups.aspx?includewebsiteaccess=1");
            __w.Write("\n                            </div>\n                        </td>\n                    </tr>\n                </table>\n            </td>\n        </tr>\n    </tbody>\n    </table>\n\n    ");
            // The login layout editor checks the current user identity's IsAuthenticated rather
            // than Request.IsAuthenticated, and appears only when that is false.
            if (!System.Web.HttpContext.Current.User.Identity.IsAuthenticated) {
                __w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "Custom login page layout" });
                __w.Write("\n    ");
                ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.CustomImages.InfoBlockId);
                __w.Write("\n    <table id=\"customlayouttbl\" style=\"border: 1px solid #B6B6B6; box-shadow: #888888 0 1px 2px; border-collapse: collapse;\">\n        <tr>\n            <td valign=\"top\" style=\"border-bottom: none;\">\n                <label>Header</label></td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255); border-right-color: rgb(255, 255, 255);\">&nbsp;</td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255);\">\n                <table>\n                    <tr>\n                        <td>\n                            <input type=\"checkbox\" data-description=\"Show header\" id=\"showloginheader\" name=\"showloginheader\" ");
                // customlayout values are read as bool for the show flags. A checked box here
                // produces checked="checked" in the output.
                if ((bool)customlayout["showloginheader"]) {
                    __w.Write("checked=\"checked\"\n                                ");
                }
                __w.Write(" style=\"margin-left: 0px;\" /></td>\n                        <td>\n                            <label for=\"showloginheader\">Show header</label></td>\n                    </tr>\n                </table>\n            </td>\n            <td valign=\"top\" rowspan=\"6\" style=\"min-width: 350px;\">\n                <div id=\"headerbgexample\" style=\"");
                // Hides the header preview when the header is off, matching showCustomLayout,
                // which hides it when row[12] is '0'.
                if (!(bool)customlayout["showloginheader"]) {
                    __w.Write("display: none; ");
                }
                __w.Write("width: 350px; height: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderheight"]));
                __w.Write("px; margin-top: 5px; background: ");
                // An image name takes priority over the colour. For example, "bg.png" gives
                // "url(<prefix>customdata/bg.png) repeat". UrlEncode turns a space into "+", so
                // "my bg.png" becomes "my+bg.png".
                if (customlayout["loginheaderimg"].ToString() != "") {
                    __w.Write(" url(");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("customdata/");
                    __w.Write(System.Web.HttpUtility.UrlEncode(customlayout["loginheaderimg"].ToString()));
                    __w.Write(") repeat");
                } else {
                    // With no header image, the encoded header colour becomes the background
                    // instead.
                    __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheadercolor"]));
                }
                __w.Write(";\">\n                    <img id=\"loginlogoexample\" height=\"");
                // The logo image height equals the header height, so the logo fills the bar at any
                // height from 16 to 75.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderheight"]));
                __w.Write("\" alt=\"\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("customdata/");
                // The logo file name is HTML-encoded rather than URL-encoded in this src
                // attribute, unlike the background image names above.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginlogo"]));
                __w.Write("\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td valign=\"top\" style=\"border-bottom: none; border-right: none;\">\n                <label>Logo</label></td>\n            <td valign=\"top\" style=\"border-bottom: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish\" type=\"text\" id=\"loginlogo\" name=\"loginlogo\" value=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginlogo"]));
                __w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginheaderheight\">Height (px)</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 120px; float: left;\" class=\"stylish\" type=\"text\" id=\"loginheaderheight\" name=\"loginheaderheight\" value=\"");
                // The raw header height shown here is cleaned by the focusout handler: it is
                // parsed to an integer and falls back to 35 when not numeric.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderheight"]));
                __w.Write("\" />\n                <span style=\"margin-left: 5px; display: none; float: left; margin-top: 5px;\" id=\"loginheaderheightwarning\" class=\"error\">Value has to be between 16 and 75.</span>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginheaderimg\">Image</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish\" type=\"text\" id=\"loginheaderimg\" name=\"loginheaderimg\" value=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderimg"]));
                __w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label style=\"font-style: italic\">or</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\"></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginheadercolor\">Color</label></td>\n            <td style=\"border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
                // The colour inputs carry no value attribute. Their colour lives only in
                // background-color, which the colorpicker callback reads back through
                // css('backgroundColor') and rgb2hex before posting.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheadercolor"]));
                __w.Write("\" class=\" stylish colorSelect\" type=\"text\" id=\"loginheadercolor\" name=\"loginheadercolor\" /></td>\n        </tr>\n        <tr>\n            <td valign=\"top\" style=\"border-bottom: none;\">\n                <label>Footer</label></td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255); border-right-color: rgb(255, 255, 255);\">&nbsp;</td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255);\">\n                <table>\n                    <tr>\n                        <td>\n                            <input type=\"checkbox\" data-description=\"Show footer\" id=\"showloginfooter\" name=\"showloginfooter\" ");
                if ((bool)customlayout["showloginfooter"]) {
                    __w.Write("checked=\"checked\"\n                                ");
                }
                __w.Write(" style=\"margin-left: 0px;\" /></td>\n                        <td>\n                            <label for=\"showloginfooter\">Show footer</label></td>\n                    </tr>\n                </table>\n            </td>\n            <td valign=\"top\" rowspan=\"7\">\n                <div id=\"footerbgexample\" style=\"");
                // Hides the footer preview when the footer is off, matching the row[13] check in
                // showCustomLayout.
                if (!(bool)customlayout["showloginfooter"]) {
                    __w.Write("display: none; ");
                }
                __w.Write("padding: 0px 5px; font-weight: normal; line-height: ");
                // The footer height is used for both line-height and height, the same as row[6] in
                // the script preview.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterheight"]));
                __w.Write("px; height: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterheight"]));
                __w.Write("px; margin-top: 5px; background: ");
                // Uses the same image-over-colour rule as the header, with the footer image and
                // footer colour.
                if (customlayout["loginfooterimg"].ToString() != "") {
                    __w.Write("url(");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("customdata/");
                    __w.Write(System.Web.HttpUtility.UrlEncode(customlayout["loginfooterimg"].ToString()));
                    __w.Write(") repeat");
                } else {
                    __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootercolor"]));
                }
                __w.Write("; color: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertextcolor"]));
                __w.Write(";\">");
                // The footer text is HTML-encoded for the preview div.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertext"]));
                // The footer text input carries the nospecialsigns class, which the page's
                // validation rules can use.
                __w.Write("</div>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-right: none;\">\n                <label for=\"loginfootertext\">Text</label></td>\n            <td style=\"border-bottom: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish nospecialsigns\" type=\"text\" id=\"loginfootertext\" name=\"loginfootertext\" value=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertext"]));
                __w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginfootertextcolor\">Text color</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertextcolor"]));
                __w.Write(";\" class=\"stylish colorSelect\" type=\"text\" id=\"loginfootertextcolor\" name=\"loginfootertextcolor\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginfooterheight\">Height (px)</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 120px; float: left;\" class=\"stylish\" type=\"text\" id=\"loginfooterheight\" name=\"loginfooterheight\" value=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterheight"]));
                __w.Write("\" />\n                <span style=\"margin-left: 5px; display: none; float: left; margin-top: 5px;\" id=\"loginfooterheightwarning\" class=\"error\">Value has to be between 16 and 75.</span>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginfooterimg\">Image</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish\" type=\"text\" id=\"loginfooterimg\" name=\"loginfooterimg\" value=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterimg"]));
                __w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label style=\"font-style: italic\">or</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\"></td>\n        </tr>\n        <tr>\n            <td style=\"border-top: none;\"></td>\n            <td style=\"border-top: none; border-right: none;\">\n                <label for=\"loginfootercolor\">Color</label></td>\n            <td style=\"border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootercolor"]));
                __w.Write("\" class=\"colorSelect stylish\" type=\"text\" id=\"loginfootercolor\" name=\"loginfootercolor\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none;\" valign=\"top\">\n                <label>Message</label></td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255); border-right-color: rgb(255, 255, 255);\">&nbsp;</td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255);\">\n                <table>\n                    <tr>\n                        <td>\n                            <input type=\"checkbox\" data-description=\"Show message\" id=\"showloginmessage\" name=\"showloginmessage\" ");
                if ((bool)customlayout["showloginmessage"]) {
                    __w.Write("checked=\"checked\"\n                                ");
                }
                __w.Write(" style=\"margin-left: 0px;\" /></td>\n                        <td>\n                            <label for=\"showloginmessage\">Show message</label></td>\n                    </tr>\n                </table>\n            </td>\n            <td rowspan=\"4\" valign=\"top\" style=\"background-color: #6D6D6D; position: relative;\">\n                <div id=\"loginmessagediv\" style=\"");
                // Hides the message preview when the message is off, matching the row[11] check in
                // showCustomLayout.
                if (!(bool)customlayout["showloginmessage"]) {
                    __w.Write("display: none; ");
                }
                __w.Write("font-weight: normal; padding: 15px; max-width: 500px; color: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginmessagecolor"]));
                __w.Write("; background-color: #fff; border: 1px solid #555; box-shadow: #333333 0px 2px 7px; border-radius: 3px; text-align: center; position: absolute; right: 45px; ");
                // Position "2" pins the message to the bottom and any other value to the top, the
                // same rule the script applies from the select.
                __w.Write(customlayout["loginmessageposition"].ToString() == "2" ? "bottom: 15px;" : "top: 15px;");
                __w.Write("\">\n                    ");
                // Written without encoding, so the stored message's HTML markup renders in the
                // preview.
                __w.Write(customlayout["loginmessage"]);
                __w.Write("\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-right: none;\" valign=\"top\">\n                <label for=\"loginmessage\">Text</label></td>\n            <td style=\"border-bottom: none; border-left: none;\">\n                <textarea style=\"width: 279px;\" class=\"stylish\" id=\"loginmessage\" name=\"loginmessage\" rows=\"5\" cols=\"46\">");
                // The textarea gets the encoded form, so cleditor receives the message source as
                // text.
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginmessage"]));
                __w.Write("</textarea></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginmessagecolor\">Text color</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginmessagecolor"]));
                __w.Write("\" class=\"stylish colorSelect\" type=\"text\" id=\"loginmessagecolor\" name=\"loginmessagecolor\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-top: none;\"></td>\n            <td style=\"border-top: none; border-right: none;\">\n                <label for=\"loginmessageposition\">Position</label></td>\n            <td style=\"border-top: none; border-left: none;\">\n                <select id=\"loginmessageposition\" name=\"loginmessageposition\" style=\"width: 424px;\" class=\"stylish\">\n                    <option value=\"1\" ");
                // The select options use the values "1" (Top) and "2" (Bottom). A stored value
                // other than these leaves neither option marked selected.
                if (customlayout["loginmessageposition"].ToString() == "1") {
                    __w.Write("selected=\"selected\"\n                        ");
                }
                __w.Write(" style=\"background-image: url(");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/document-hf-select.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;\">Top</option>\n                    <option value=\"2\" ");
                if (customlayout["loginmessageposition"].ToString() == "2") {
                    __w.Write("selected=\"selected\"\n                        ");
                }
                __w.Write(" style=\"background-image: url(");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/document-hf-select-footer.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;\">Bottom</option>\n                </select>\n            </td>\n        </tr>\n    </table>\n    ");
            }
            __w.Write("\n\n    <br class=\"clear\" />\n    ");
            // The banner section is rendered for every request, whether or not the user is
            // authenticated.
            __w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "Login popup message" });
            __w.Write("\n    ");
            ExecuteInfoBlock(LS.Models.InfoBlocks.StaticInfoBlock.LoginPopupMessage.InfoBlockId);
            __w.Write("\n    <br />\n    <table>\n        <tr>\n            <td>\n                <input type=\"checkbox\" data-description=\"Show this page when a user enters the website\" id=\"showbanner\" name=\"showbanner\" ");
            // showbanner must also parse as a bool. It sets the checkbox that bannerChange posts
            // together with the selected file.
            if (bool.Parse(config.Rows[0]["showbanner"].ToString())) {
                __w.Write("checked=\"checked\"\n                    ");
            }
            __w.Write(" /></td>\n            <td>\n                <label for=\"showbanner\">Show this page when a user enters the website:</label></td>\n            <td>\n                ");
            // Collects files in the application's customdata folder whose full path ends in
            // ".aspx" or ".html". EndsWith is case-sensitive, so "Welcome.HTML" is left out. Where
            // is lazy: the folder is listed only when the foreach below enumerates the result.
            System.Collections.Generic.IEnumerable<string> bannerFiles = System.Linq.Enumerable.Where(
                System.IO.Directory.GetFiles(System.Web.HttpContext.Current.Server.MapPath("~/") + "customdata", "*.*"),
                s => s.EndsWith(".aspx") || s.EndsWith(".html"));
            __w.Write("\n                <select id=\"banner\" name=\"banner\">\n                    <option value=\"\">None selected...</option>\n                    ");
            // The stored banner is a bare file name, so it is compared with the name part of each
            // path below.
            string selectedBanner = config.Rows[0]["banner"].ToString();
            foreach (string file in bannerFiles) {
                if (file == "") {
                    continue;
                }
                // Splits on both slash kinds and keeps the last part. For example,
                // "C:\site\customdata\promo.html" becomes "promo.html", which is both the option
                // value and its label.
                string[] parts = file.Split('\\', '/');
                string fileName = parts[parts.Length - 1];
                __w.Write("\n                    <option value=\"");
                __w.Write(fileName);
                __w.Write("\" ");
                if (fileName == selectedBanner) {
                    __w.Write("selected=\"selected\"\n                        ");
                }
                __w.Write(">");
                __w.Write(fileName);
                __w.Write("</option>\n                    ");
            }
            __w.Write("\n                </select>\n            </td>\n        </tr>\n    </table>\n    <br class=\"clear\" />\n    <a href=\"#\" id=\"showbannerexample\" class=\"btn\">Preview message</a>\n    <br class=\"clear\" />\n    <br />\n\n    ");
            __w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "Current Logged on Users" });
            __w.Write("\n\n    <table id=\"loggedonusers\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\">\n        <thead>\n            <tr>\n                <th class=\"dummy\"></th>\n                <th>&nbsp;</th>\n                <th>Displayname</th>\n                <th>IP Address</th>\n                <th>User role permissions</th>\n            </tr>\n        </thead>\n        <tbody>\n            ");
            // Counts rows so that every second row gets the "even" class.
            int rowIndex = 0;
            // Only the WebUser value of each session pair is used; the key is ignored.
            foreach (System.Collections.Generic.KeyValuePair<string, LS.Models.WebUser> session in sessions) {
                LS.Models.WebUser user = session.Value;
                // Builds the tooltip text. For groups A and B it yields "Windows groups:
                // \n\tA\n\tB\n", which is HTML-encoded into the title attributes below.
                string groupsTitle = "Windows groups: \n";
                foreach (string group in user.WindowsGroups) {
                    groupsTitle = groupsTitle + "\t" + group + "\n";
                }
                // Incremented before the parity test, so the 2nd, 4th and later rows become "even"
                // and the first row does not.
                rowIndex++;
                __w.Write("\n            <tr ");
                if (rowIndex % 2 == 0) {
                    __w.Write("class=\"even\"");
                }
                __w.Write(">\n                <td class=\"dummy\"></td>\n                <td class=\"lock\">\n                    <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/user-white.png\" width=\"16\" height=\"16\" title=\"");
                __w.Write(System.Web.HttpUtility.HtmlEncode(groupsTitle));
                __w.Write("\" /></td>\n                <td class=\"lock\">\n                    ");
                // A user whose domain is ".." and whose name is "Unauthenticated" is shown as
                // Built-in Admin without a link. Every other user links to User.aspx. The rel
                // attribute has the form "u||<domain>||<name>", with both parts URL-encoded.
                if (user.UserDomain != ".." || user.UserName != "Unauthenticated") {
                    __w.Write("\n                    <a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("User.aspx?username=");
                    __w.Write(System.Web.HttpUtility.UrlEncode(user.UserName));
                    __w.Write("&userdomain=");
                    __w.Write(System.Web.HttpUtility.UrlEncode(user.UserDomain));
                    __w.Write("\" class=\"popup\" rel=\"u||");
                    __w.Write(System.Web.HttpUtility.UrlEncode(user.UserDomain));
                    __w.Write("||");
                    __w.Write(System.Web.HttpUtility.UrlEncode(user.UserName));
                    __w.Write("\" title=\"");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(groupsTitle));
                    __w.Write("\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(user.Displayname));
                    __w.Write("</a>\n                    ");
                } else {
                    __w.Write("\n                    <span>Built-in Admin</span>\n                    ");
                }
                __w.Write("\n                </td>\n                <td class=\"lock\">");
                // The session's IP address is HTML-encoded into a locked cell, so the editable
                // plugin skips it.
                __w.Write(System.Web.HttpUtility.HtmlEncode(user.IP));
                __w.Write("</td>\n                ");
                // Joins the role descriptions with ", " and then trims trailing commas and spaces.
                // For example, two roles give "A, B, ", which becomes "A, B". No roles give an
                // empty string.
                System.Text.StringBuilder permissions = new System.Text.StringBuilder();
                foreach (LS.Enums.Permission permission in user.WebRoles) {
                    permissions.Append(LS.Models.WebUser.GetPermissionDescription(permission) + ", ");
                }
                string permissionText = permissions.ToString().TrimEnd(' ', ',');
                __w.Write("\n\n                <td class=\"lock\" style=\"max-width: 1000px; overflow: hidden; text-overflow: ellipsis\" title=\"");
                __w.Write(permissionText);
                __w.Write("\">\n                    ");
                // The encoded permission list is the cell text. The cell is capped at 1000px with
                // an ellipsis, so the title attribute carries the full list.
                __w.Write(System.Web.HttpUtility.HtmlEncode(permissionText));
                __w.Write("\n                </td>\n\n            </tr>\n            ");
            }
            __w.Write("\n        </tbody>\n    </table>\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(configuration_webusers_default_aspx __ctrl) {
            __ctrl.Title = "";
            __ctrl.MasterPageFile = "~/configuration/Config.master";
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // Runs before the content templates are registered, so culture settings are in place
            // before any content is built.
            this.InitializeCulture();
            // The placeholder id must match the ContentPlaceHolder id in the master page chain for
            // the head block to appear.
            base.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControlContent1)));
            base.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(__BuildControlContent2)));
            System.Web.UI.IParserAccessor parser = __ctrl;
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }
        
        /// <summary>
        /// The order matters. The base type initialises first, then the control tree is built, then
        /// the file dependencies are attached. Last, request validation is enabled, so later reads
        /// of form, query string and cookie values are checked.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            __BuildControlTree(this);
            base.AddWrappedFileDependencies(__fileDependencies);
            // Turns on request validation for input collections read from this point on, including
            // any the code-behind reads.
            base.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1403163190;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
