// The LedScreen list pages: loads the table#List rows from the filter form's API, with the filled
// filter fields as query, and opens the table's create and edit modals; a save reloads the list.
(function () {
    var filter = document.getElementById('Filter');
    var table = document.getElementById('List');
    var fields = Array.from(table.tHead.rows[0].cells, function (cell) { return cell.dataset.field; });
    var createModal = new abp.ModalManager(table.dataset.create);
    var editModal = new abp.ModalManager(table.dataset.edit);

    function cellText(item, field) {
        var value = field.split('.').reduce(function (v, key) { return v == null ? v : v[key]; }, item);
        return typeof value === 'object' && value !== null ? JSON.stringify(value) : value ?? '';
    }

    async function load() {
        var query = new URLSearchParams();
        new FormData(filter).forEach(function (value, key) {
            if (value) query.append(key.split('.').pop(), value);
        });
        var result = await (await fetch(filter.dataset.api + '?' + query)).json();
        table.tBodies[0].replaceChildren(...result.items.map(function (item) {
            var row = document.createElement('tr');
            fields.forEach(function (field) {
                var cell = row.insertCell();
                if (field) {
                    cell.textContent = cellText(item, field);
                } else {
                    var button = cell.appendChild(document.createElement('button'));
                    button.textContent = table.dataset.editText;
                    button.onclick = function () { editModal.open({ id: item.id }); };
                }
            });
            return row;
        }));
    }

    filter.onsubmit = function (e) {
        e.preventDefault();
        load();
    };
    document.getElementById('New')?.addEventListener('click', function () { createModal.open(); });
    createModal.onResult(load);
    editModal.onResult(load);
    load();
})();
