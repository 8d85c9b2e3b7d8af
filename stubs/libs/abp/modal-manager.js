// Stand-in for ABP's modal manager: opens a modal page's HTML over the page, posts its form with
// its antiforgery token, and on the 204 closes it and calls the onResult handlers.
var abp = abp || {};
abp.ModalManager = function (url) {
    var handlers = [];
    var dialog = document.body.appendChild(document.createElement('dialog'));
    this.onResult = function (handler) {
        handlers.push(handler);
    };
    this.open = async function (args) {
        dialog.innerHTML = await (await fetch(url + '?' + new URLSearchParams(args))).text();
        var form = dialog.querySelector('form');
        form.onsubmit = async function (e) {
            e.preventDefault();
            var response = await fetch(url, { method: 'POST', body: new FormData(form) });
            if (response.status === 204) {
                dialog.close();
                handlers.forEach(function (handler) { handler(); });
            }
        };
        dialog.showModal();
    };
};
