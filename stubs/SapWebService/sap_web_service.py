# Stand-in for the SAP web service ZWS_HR_EMPLOYEE (SOAP, urn:sap-com:document:sap:soap:functions:mc-style) the service sends changed employee data to.
"""sap_web_service.py --port N --dir FOLDER: a SOAP server on 127.0.0.1 taking the employee updates
(ZhrFmUpdateAddressData, ...BankData, ...CommData, ...Document, ...FiscalData, ...PersonalData).
Each request is recorded as FOLDER/<n>_<operation>.xml and answered with <operation>Response: an
empty ObjReturn id when the request names its employee (PPernr, or Pernr in each item of a table
such as the absences' ItFaltas), else an error return."""
import argparse, os, re, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.etree import ElementTree

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=8741)
args.add_argument("--dir", default="sap")
opts = args.parse_args()
os.makedirs(opts.dir, exist_ok=True)
lock = threading.Lock()
NS = "urn:sap-com:document:sap:soap:functions:mc-style"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"


class Sap(BaseHTTPRequestHandler):
    def do_POST(self):
        data = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = ElementTree.fromstring(data).find("{%s}Body" % SOAP)
        request = body[0]
        operation = request.tag.split("}")[-1]
        fields = {child.tag.split("}")[-1]: (child.text or "") for child in request}
        with lock:
            n = len(os.listdir(opts.dir)) + 1
            with open(os.path.join(opts.dir, "%d_%s.xml" % (n, operation)), "wb") as f:
                f.write(data)
        # An employee update names its employee (PPernr); a table (ItFaltas, ...) each item's (Pernr).
        items = [(item.findtext("Pernr") or "").strip() for item in request.iter("item")]
        pernr = fields.get("PPernr", "").strip() if "PPernr" in fields else ", ".join(items)
        ok = bool(pernr) and all(items)
        message = ("Employee %s: %s done" % (pernr, operation)) if ok else "Employee number missing"
        if operation == "ZhrFmUpdateAddressData":
            ret = "<Type>%s</Type><Id>%s</Id><Message>%s</Message>" % ("S" if ok else "E", "" if ok else "HR", message)
        else:
            ret = "<TYPE>%s</TYPE><ID>%s</ID><MESSAGE>%s</MESSAGE>" % ("S" if ok else "E", "" if ok else "HR", message)
        answer = ('<?xml version="1.0" encoding="utf-8"?><soap-env:Envelope xmlns:soap-env="%s"><soap-env:Body>'
                  '<n0:%sResponse xmlns:n0="%s"><ObjReturn>%s</ObjReturn></n0:%sResponse>'
                  '</soap-env:Body></soap-env:Envelope>') % (SOAP, operation, NS, ret, operation)
        out = answer.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(out)))
        self.end_headers()
        self.wfile.write(out)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", opts.port), Sap).serve_forever()
