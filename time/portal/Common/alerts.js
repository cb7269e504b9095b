// The portal's client alerts: ShowAlertBox and the pages' scripts call AlertError, AlertWarning,
// AlertInfo and AlertSuccess with the message as HTML; the message is shown at the top of the page.
function portalAlert(kind, html) {
    var box = document.getElementById('alertBox');
    if (!box) {
        box = document.createElement('div');
        box.id = 'alertBox';
        document.body.insertBefore(box, document.body.firstChild);
    }
    var item = document.createElement('div');
    item.className = 'alert ' + kind;
    item.innerHTML = html;
    item.onclick = function () { box.removeChild(item); };
    box.appendChild(item);
}
function AlertError(html) { portalAlert('alertError', html); }
function AlertWarning(html) { portalAlert('alertWarning', html); }
function AlertInfo(html) { portalAlert('alertInfo', html); }
function AlertSuccess(html) { portalAlert('alertSuccess', html); }
