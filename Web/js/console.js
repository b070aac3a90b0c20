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

/* Shows an action page's answer: its error, else the page with the change. */
function ConfigtableAnswer(data) {
    var answer = JSON.parse(data);
    if (answer.Error) CustomAlert(answer.Emsg, 'Error', 'error');
    else window.location.reload();
}

/*
 * The configuration tables of selector, whose actions go to actionPage; returns their elements.
 * An add button (a.AddForm whose rel is the table's id) opens its form in a dialog and posts it;
 * a row's delete link posts action=<its rel> with the row's id (the row's id attribute, else its
 * first hidden column, else its first column).
 */
function MakeConfigtablesArray(selector, actionPage) {
    $(selector).each(function () {
        var table = this;
        $('a.AddForm[rel="' + table.id + '"]').on('click', function (e) {
            e.preventDefault();
            StandardDialog(this.href);
        });
        $(table).on('click', 'a.table-action-deletelink', function (e) {
            e.preventDefault();
            var link = this, row = $(link).closest('tr');
            var id = row.attr('id') || row.find('td.dummy[axis]').first().text() || row.find('td[axis]').first().text();
            CustomConfirmdialog('Are you sure you want to delete this row?', function (yes) {
                if (yes) $.post(actionPage + '?action=' + encodeURIComponent($(link).attr('rel')), { id: id }, ConfigtableAnswer);
            });
        });
    });
    return $(selector).toArray();
}

$(document).on('submit', '#standarddialog form.addform', function (e) {
    e.preventDefault();
    $.post(this.action, $(this).serialize(), ConfigtableAnswer);
});
