// Alert boxes the pages open through ScriptManager (BasePage.ShowAlertBox, FormLogin, FormDatabase), and the
// confirm helper of the delete buttons: it adds the answer to the hidden field confirm_value that the page reads.
function portalAlert(kind, html) {
    var box = document.createElement("div");
    box.className = "alert alert-" + kind;
    box.setAttribute("role", "alert");
    box.innerHTML = html;
    box.onclick = function () { box.parentNode.removeChild(box); };
    document.body.insertBefore(box, document.body.firstChild);
}
function AlertSuccess(html) { portalAlert("success", html); }
function AlertError(html) { portalAlert("error", html); }
function AlertWarning(html) { portalAlert("warning", html); }
function AlertInfo(html) { portalAlert("info", html); }

function Confirm(message, yes, no) {
    var input = document.createElement("input");
    input.type = "hidden";
    input.name = "confirm_value";
    input.value = window.confirm(message) ? yes : (no || "No");
    document.forms[0].appendChild(input);
    return true;
}
