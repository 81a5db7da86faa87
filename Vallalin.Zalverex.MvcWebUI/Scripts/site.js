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

// done gets the answer (parsed JSON, else its text), with this = the request (this.status).
// A view answered instead ([ExceptionHandler]) gives its validation summary as a danger ReturnMessage.
function postJson(url, body, done) {
    var xhr = new XMLHttpRequest();
    xhr.open("POST", url);
    if (!(body instanceof FormData)) xhr.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
    xhr.onload = function () {
        var d; try { d = JSON.parse(xhr.responseText); } catch (e) {
            d = xhr.responseText;
            var summary = new DOMParser().parseFromString(d, "text/html").querySelector(".validation-summary-errors");
            if (summary) d = { ReturnMessage: summary.textContent.trim(), AlertType: "danger" };
        }
        (done || showResult).call(xhr, d);
    };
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

// Paged, searched and sorted table fed by a DataTables-style JSON action (User/GetList, Customer/GetList).
function pagedTable(tableId, url, columns, extra) {
    var t = document.getElementById(tableId), s = { draw: 0, start: 0, length: 10, search: "", col: 0, dir: "asc" };
    var bar = document.createElement("div");
    bar.innerHTML = "Ara: <input type='search' /> <button type='button'>&lt;</button> <span></span> <button type='button'>&gt;</button>";
    t.parentNode.insertBefore(bar, t);
    var input = bar.querySelector("input"), prev = bar.querySelectorAll("button")[0], next = bar.querySelectorAll("button")[1], info = bar.querySelector("span");
    function load() {
        var p = ["draw=" + (++s.draw), "start=" + s.start, "length=" + s.length, "search[value]=" + encodeURIComponent(s.search), "order[0][column]=" + s.col, "order[0][dir]=" + s.dir];
        columns.forEach(function (c, i) { p.push("columns[" + i + "][name]=" + encodeURIComponent(c)); });
        postJson(url, p.join("&"), function (d) {
            if (!d || !d.data) { showResult(d); return; }
            if (d.draw != s.draw) return;
            t.innerHTML = "";
            var head = t.insertRow();
            columns.forEach(function (c, i) {
                var th = document.createElement("th");
                th.textContent = c + (i == s.col ? (s.dir == "asc" ? " ▲" : " ▼") : "");
                th.style.cursor = "pointer";
                th.onclick = function () { s.dir = s.col == i && s.dir == "asc" ? "desc" : "asc"; s.col = i; load(); };
                head.appendChild(th);
            });
            if (extra) head.appendChild(document.createElement("th"));
            d.data.forEach(function (r) {
                var tr = t.insertRow();
                columns.forEach(function (c) { tr.insertCell().textContent = r[c] === null || r[c] === undefined ? "" : r[c]; });
                if (extra) tr.insertCell().innerHTML = extra(r);
            });
            info.textContent = (d.recordsFiltered ? s.start + 1 : 0) + "-" + Math.min(s.start + s.length, d.recordsFiltered) + " / " + d.recordsFiltered;
            prev.disabled = s.start == 0;
            next.disabled = s.start + s.length >= d.recordsFiltered;
        });
    }
    input.oninput = function () { s.search = input.value; s.start = 0; load(); };
    prev.onclick = function () { s.start = Math.max(0, s.start - s.length); load(); };
    next.onclick = function () { s.start += s.length; load(); };
    load();
}

// WorkOrder: show a PDF made on the server (App_Data file name) through WorkOrder/RenderPDF.
function showPdf(fileName, target) {
    var xhr = new XMLHttpRequest();
    xhr.open("GET", "/WorkOrder/RenderPDF?fileName=" + encodeURIComponent(fileName));
    xhr.onload = function () { document.getElementById(target || "result").innerHTML = xhr.responseText; };
    xhr.send();
}

// Validators' client rules (data-val-* from Html.TextBoxFor/DropDownListFor): checked before any form posts; messages go to [data-valmsg-for] or #result.
function validateForm(form) {
    var ok = true, other = [];
    form.querySelectorAll("[data-val=true]").forEach(function (el) {
        var v = el.value, a = function (n) { return el.getAttribute("data-val-" + n); }, msg = null;
        if (a("required") !== null && !v.trim()) msg = a("required");
        else if (v && a("length") !== null && ((a("length-min") && v.length < +a("length-min")) || (a("length-max") && v.length > +a("length-max")))) msg = a("length");
        else if (v && a("email") !== null && !/^[^@]+@[^@]+$/.test(v)) msg = a("email");
        else if (v && a("regex") !== null && !new RegExp("^(?:" + a("regex-pattern") + ")$").test(v)) msg = a("regex");
        var span = form.querySelector("[data-valmsg-for='" + el.name + "']");
        if (span) { span.textContent = msg || ""; span.className = msg ? "field-validation-error" : "field-validation-valid"; }
        else if (msg) other.push(msg);
        if (msg) ok = false;
    });
    if (other.length) showResult({ ReturnMessage: other.join(" "), AlertType: "danger" });
    return ok;
}

document.addEventListener("submit", function (e) {
    if (validateForm(e.target)) return;
    e.preventDefault();
    e.stopPropagation();
}, true);
