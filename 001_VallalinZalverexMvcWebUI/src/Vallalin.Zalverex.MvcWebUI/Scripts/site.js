// Zalverex page scripts: post forms and fill lists from the site's JSON actions.
function showResult(data, target) {
    var box = document.getElementById(target || "result");
    if (!box) return;
    box.innerHTML = "";
    if (data && data.ReturnMessage) {
        var div = document.createElement("div");
        div.className = "alert alert-" + (data.AlertType || "info");
        div.textContent = data.ReturnMessage;
        box.appendChild(div);
    }
    var rows = data && (data.data || (Array.isArray(data.ResultValue) ? data.ResultValue : (Array.isArray(data) ? data : null)));
    if (rows) box.appendChild(table(rows));
    else if (data && !data.ReturnMessage) { var pre = document.createElement("pre"); pre.textContent = JSON.stringify(data); box.appendChild(pre); }
}

function table(rows) {
    var t = document.createElement("table");
    if (!rows.length) return t;
    var cols = Object.keys(rows[0]), head = t.insertRow();
    cols.forEach(function (c) { var th = document.createElement("th"); th.textContent = c; head.appendChild(th); });
    rows.forEach(function (r) { var tr = t.insertRow(); cols.forEach(function (c) { tr.insertCell().textContent = r[c] === null ? "" : r[c]; }); });
    return t;
}

function postJson(url, body, done) {
    var xhr = new XMLHttpRequest();
    xhr.open("POST", url);
    if (!(body instanceof FormData)) xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    xhr.onload = function () { var d; try { d = JSON.parse(xhr.responseText); } catch (e) { d = xhr.responseText; } (done || showResult)(d); };
    xhr.send(body);
}

function getJson(url, done) {
    var xhr = new XMLHttpRequest();
    xhr.open("GET", url);
    xhr.onload = function () { (done || showResult)(JSON.parse(xhr.responseText)); };
    xhr.send();
}

function fillSelect(select, items, value, text) {
    select.innerHTML = "<option value=''>Seçiniz</option>";
    items.forEach(function (i) { var o = document.createElement("option"); o.value = i[value]; o.textContent = i[text]; select.appendChild(o); });
}

document.addEventListener("submit", function (e) {
    var form = e.target;
    if (!form.hasAttribute("data-json")) return;
    e.preventDefault();
    postJson(form.action, new FormData(form), form.getAttribute("data-target") ? function (d) { showResult(d, form.getAttribute("data-target")); } : null);
});
