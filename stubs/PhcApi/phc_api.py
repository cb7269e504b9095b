# Stand-in for the PHC API web service (api/Employee, api/Absence, api/OverTime, api/Vacations, api/AbsenceType) that 003's PhcApi calls.
"""phc_api.py --port N --dir FOLDER: an HTTP API on 127.0.0.1, with Basic authentication (any non-empty
login and password; 401 otherwise).
  GET  api/AbsenceType, api/Employee: the records listed in FOLDER/absencetype.json, FOLDER/employee.json.
  GET  api/Absence, api/OverTime, api/Vacations: the records kept in FOLDER/<name>.json.
  POST the same: adds the record sent (400 without its stamp "hsstamp"/"fpstamp" or its number "no",
       409 when a record of that stamp is there).
  PUT  the same: replaces the record of that stamp (404 when there is none)."""
import argparse, base64, json, os, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=8745)
args.add_argument("--dir", default="phc")
opts = args.parse_args()
os.makedirs(opts.dir, exist_ok=True)
STAMPS = {"absence": "hsstamp", "overtime": "hsstamp", "vacations": "fpstamp"}
lock = threading.Lock()


def path_of(name):
    return os.path.join(opts.dir, name + ".json")


def load(name):
    return json.load(open(path_of(name), encoding="utf-8")) if os.path.exists(path_of(name)) else []


class Phc(BaseHTTPRequestHandler):
    def answer(self, status, value=None):
        body = json.dumps(value).encode() if value is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def name(self):
        auth = self.headers.get("Authorization", "")
        try:
            login, _, password = base64.b64decode(auth[len("Basic "):]).decode().partition(":")
        except Exception:
            login = password = ""
        if not auth.startswith("Basic ") or not login or not password:
            self.answer(401, {"error": "invalid credentials"})
            return None
        parts = self.path.split("?")[0].strip("/").split("/")
        if len(parts) != 2 or parts[0].lower() != "api":
            self.answer(404)
            return None
        return parts[1].lower()

    def do_GET(self):
        name = self.name()
        if name is None:
            return
        if name not in ("absencetype", "employee") and name not in STAMPS:
            return self.answer(404)
        with lock:
            self.answer(200, load(name))

    def write(self, replace):
        name = self.name()
        if name is None:
            return
        if name not in STAMPS:
            return self.answer(404)
        try:
            record = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        except ValueError:
            return self.answer(400, {"error": "invalid JSON"})
        stamp = STAMPS[name]
        if not record.get(stamp) or not str(record.get("no", "")).strip():
            return self.answer(400, {"error": stamp + " or no missing"})
        with lock:
            records = load(name)
            found = [i for i, r in enumerate(records) if r.get(stamp) == record[stamp]]
            if not replace and found:
                return self.answer(409, {"error": "record " + record[stamp] + " exists"})
            if replace and not found:
                return self.answer(404, {"error": "no record " + record[stamp]})
            if replace:
                records[found[0]] = record
            else:
                records.append(record)
            json.dump(records, open(path_of(name), "w", encoding="utf-8"))
        self.answer(200, record)

    def do_POST(self):
        self.write(False)

    def do_PUT(self):
        self.write(True)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", opts.port), Phc).serve_forever()
