// Shows each widget's node list pageSize rows at a time, turning to the next page every interval ms.
document.querySelectorAll('.led-screen-client-list-widget').forEach(function (widget) {
    var rows = widget.querySelectorAll('tbody tr');
    var pageSize = Number(widget.dataset.pageSize);
    var page = 0;
    function show() {
        rows.forEach(function (row, i) {
            row.hidden = Math.floor(i / pageSize) !== page;
        });
        page = (page + 1) * pageSize < rows.length ? page + 1 : 0;
    }
    show();
    setInterval(show, Number(widget.dataset.interval));
});
