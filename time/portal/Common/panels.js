// The portal's panels: a page's code asks the browser to open one (showPanel, showPanelNew, ...)
// after storing in the session what the panel works on; the page's markup says which panel page
// each of its functions opens, through openPanel, and the button whose handler refreshes the page
// (its consult button when not named). The panel page is shown in a frame over its page; closing it
// posts the page back through that button, so the page shows what the panel saved.
var panelRefresh = 'ASPxButtonConsult';
function openPanel(url, refresh) {
    panelRefresh = refresh || 'ASPxButtonConsult';
    var panel = document.getElementById('portalPanel');
    if (!panel) {
        panel = document.createElement('div');
        panel.id = 'portalPanel';
        panel.className = 'panel';
        var close = document.createElement('a');
        close.href = '#';
        close.className = 'panelClose';
        close.innerHTML = '&times;';
        close.onclick = function () { closePanel(); return false; };
        panel.appendChild(close);
        var frame = document.createElement('iframe');
        frame.id = 'portalPanelFrame';
        panel.appendChild(frame);
        document.body.appendChild(panel);
    }
    document.getElementById('portalPanelFrame').src = url;
    panel.style.display = 'block';
}
function closePanel() {
    document.getElementById('portalPanel').style.display = 'none';
    // A page with its refresh button refreshes through it; any other page is posted back as it is.
    var inputs = document.getElementsByTagName('input');
    for (var i = 0; i < inputs.length; i++) {
        if (inputs[i].type == 'submit' && (inputs[i].name == panelRefresh || inputs[i].name.slice(-panelRefresh.length - 1) == '$' + panelRefresh)) {
            inputs[i].click();
            return;
        }
    }
    if (document.forms.length > 0) {
        document.forms[0].submit();
    }
}
