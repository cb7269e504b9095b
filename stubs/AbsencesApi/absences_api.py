# Stand-in for the integration API the MEDIDATA, WinGSL and month schedule export screens ask for the employees' absences.
"""absences_api.py --port N --dir FOLDER: an HTTP API on 127.0.0.1 (the program's APIIntegration setting).
  The absences it knows are the lines of FOLDER/absences.jsonl: {UserId, Date (yyyy-MM-dd), Code, Hours, AllDay}.
  Every request is kept as a line of FOLDER/requests.jsonl ({"Method": ..., and the JSON sent}).
  POST /GetAbsences_WSEXT {UserId, CompanyId, From, To, Type, Language, Country}: {"Content": "200\\n" and a line
       "UserId;Date;Code;Hours" per absence of the employee in From..To}, or {"Content": "204"} when it has none.
  POST /GetAbsences {UserId, ..., AllDayAbsences, Page}: {"Content": ["200", those lines]} (only the all-day ones
       when AllDayAbsences), or {"Content": ["204", ""]}."""
import argparse, json, os, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=8745)
args.add_argument("--dir", default="absences")
opts = args.parse_args()
os.makedirs(opts.dir, exist_ok=True)
lock = threading.Lock()


def absences(request, all_day):
    path = os.path.join(opts.dir, "absences.jsonl")
    rows = [json.loads(line) for line in open(path, encoding="utf-8") if line.strip()] if os.path.exists(path) else []
    start, stop = str(request.get("From", ""))[:10], str(request.get("To", ""))[:10]
    return ["%s;%s;%s;%s" % (a["UserId"], a["Date"], a["Code"], a["Hours"]) for a in rows
            if int(a["UserId"]) == int(request.get("UserId", -1)) and start <= a["Date"] <= stop
            and (not all_day or a.get("AllDay"))]


class Absences(BaseHTTPRequestHandler):
    def do_POST(self):
        method = self.path.strip("/")
        if method not in ("GetAbsences_WSEXT", "GetAbsences"):
            self.send_response(404)
            self.end_headers()
            return
        request = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        with lock, open(os.path.join(opts.dir, "requests.jsonl"), "a", encoding="utf-8") as log:
            log.write(json.dumps(dict(request, Method=method)) + "\n")
        lines = absences(request, method == "GetAbsences" and request.get("AllDayAbsences"))
        status = "200" if lines else "204"
        if method == "GetAbsences_WSEXT":
            content = "\n".join([status] + lines)
        else:
            content = [status, "\n".join(lines)]
        body = json.dumps({"Content": content}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", opts.port), Absences).serve_forever()
