// Interface package script. The host page (libTORTEZO.Interface) holds <div id="main"> and
// exposes Interface.ScriptManager as window.external.
var P = "indicator-class:proband:";
var FIELDS = ["name", "sex", "dob", "id", "comment"];
var LABELS = { name: "Name", sex: "Sex", dob: "Date of birth (YYYY-MM-DD)", id: "ID", comment: "Comment" };
var startError = null;

function host() { return window.external; }
function main() { return document.getElementById("main"); }
function esc(s) {
    return String(s == null ? "" : s).replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;").replace(/"/g, "&quot;");
}

window.onerror = function (message, url, line) {
    try {
        if (host().frameGetFeature("log") == "immediate") {
            host().frameLogSave("js", message + " (" + line + ")");
        }
    } catch (e) { }
    return false;
};

window.onload = function () {
    var ok = true;
    try {
        var kb = host().frameGetFeature("kb");
        if (kb != null && kb !== "") {
            var custom = JSON.parse(kb);
            for (var i = 0; i < FIELDS.length; i++) {
                if (typeof custom[FIELDS[i]] == "string") LABELS[FIELDS[i]] = custom[FIELDS[i]];
            }
        }
    } catch (e) {
        ok = false;
        startError = "The custom KB file could not be read: " + e.message;
    }
    host().frameReportInitFinished(ok);
};

function appShowInitialScreen() {
    main().innerHTML = "<h1>Growth</h1><p>Choose New to enter a proband, or Select to open a stored one.</p>" +
        "<iframe id=\"feed\" class=\"feed\" frameborder=\"0\"></iframe>";
    var feed = host().frameGetFeature("feed");
    var doc = document.getElementById("feed").contentWindow.document;
    doc.open();
    doc.write(feed ? feed : "<p>No news.</p>");
    doc.close();
}

function appShowTestScreen() {
    main().innerHTML = "<h1>The package could not start</h1><p class=\"error\">" +
        esc(startError ? startError : "The start-up check failed.") + "</p>";
}

function packDate(text) {
    var digits = String(text).replace(/[^0-9]/g, "");
    return digits.length == 8 ? digits : null;
}
function unpackDate(packed) {
    return packed && packed.length == 8 ? packed.substr(0, 4) + "-" + packed.substr(4, 2) + "-" + packed.substr(6, 2) : "";
}

function appShowProbandScreen(json) {
    var v = {};
    if (json != null && json !== "") {
        var o = JSON.parse(json);
        for (var i = 0; i < FIELDS.length; i++) v[FIELDS[i]] = o[P + FIELDS[i]] || "";
    }
    var h = "<h1>Proband</h1><table class=\"proband\">";
    for (var j = 0; j < FIELDS.length; j++) {
        var f = FIELDS[j], value = f == "dob" ? unpackDate(v.dob) : (v[f] || "");
        h += "<tr><td><label for=\"f_" + f + "\">" + esc(LABELS[f]) + "</label></td><td>";
        if (f == "sex") {
            h += "<select id=\"f_sex\"><option value=\"M\"" + (value == "M" ? " selected" : "") + ">M</option>" +
                "<option value=\"F\"" + (value == "F" ? " selected" : "") + ">F</option></select>";
        } else {
            h += "<input type=\"text\" id=\"f_" + f + "\" value=\"" + esc(value) + "\"/>";
        }
        h += "</td></tr>";
    }
    h += "</table><button id=\"save\" onclick=\"appSave()\">Save</button><p id=\"message\" class=\"message\"></p>";
    main().innerHTML = h;
}

function appSave() {
    var o = {}, message = document.getElementById("message");
    for (var i = 0; i < FIELDS.length; i++) o[P + FIELDS[i]] = document.getElementById("f_" + FIELDS[i]).value;
    if (o[P + "name"].replace(/\s/g, "") === "") {
        message.innerHTML = "Please enter a name.";
        return;
    }
    if (o[P + "dob"] !== "") {
        o[P + "dob"] = packDate(o[P + "dob"]);
        if (o[P + "dob"] == null) {
            message.innerHTML = "Please enter the date of birth as YYYY-MM-DD.";
            return;
        }
    }
    host().frameSaveData(JSON.stringify(o));
    message.innerHTML = "Saved.";
}

function appGetRandomProbandData() {
    var names = ["Ana", "Jan", "Petra", "Luka", "Eva", "Marko"];
    var o = {};
    var month = 1 + Math.floor(Math.random() * 12), day = 1 + Math.floor(Math.random() * 28);
    o[P + "name"] = names[Math.floor(Math.random() * names.length)] + " Test";
    o[P + "sex"] = Math.random() < 0.5 ? "M" : "F";
    o[P + "dob"] = String(2000 + Math.floor(Math.random() * 20)) + (month < 10 ? "0" : "") + month + (day < 10 ? "0" : "") + day;
    o[P + "id"] = "R-" + Math.floor(Math.random() * 100000);
    o[P + "comment"] = "made-up record";
    return JSON.stringify(o);
}
