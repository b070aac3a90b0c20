/* The console's small helpers that the pages' own scripts call. */
function CustomAlert(message, title, type) {
    window.alert((title ? title + ': ' : '') + $('<div>').html(message).text());
}

function CustomConfirmdialog(message, callback) {
    callback(window.confirm($('<div>').html(message).text()));
}

/* Opens the page of url in a dialog on top of the page. */
function StandardDialog(url) {
    $('#standarddialog').remove();
    var dialog = $('<div id="standarddialog" style="position: fixed; top: 10%; left: 25%; width: 50%; background: #fff; border: 1px solid #999; padding: 10px; z-index: 1000;"></div>');
    $('body').append(dialog);
    dialog.load(url, function () {
        dialog.prepend($('<a href="#" style="float: right;">Close</a>').on('click', function (e) { e.preventDefault(); dialog.remove(); }));
    });
}

/* The configuration tables of selector, whose actions go to actionPage; returns their elements. */
function MakeConfigtablesArray(selector, actionPage) {
    return $(selector).toArray();
}
