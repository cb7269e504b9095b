# Stand-in for the Talentia HR API (interop) the service imports employees from and exports clocking periods to.
"""talentia_api.py --port N --dir FOLDER: an HTTP API on 127.0.0.1.
  POST /interop/logon {UserName, Password}: a token for any non-empty user and password (401 otherwise).
  With the header "Authorization: TalentiaBearer <token>":
  POST /interop/skill/V1/LAACCB_TimeTrackerGetPerson_Zalranex: {"data": {"PERSON": [...]}}, the people
       listed in FOLDER/people.json (PERSON_ID, NomeDeColaborador, Genero, DataDeNascimento,
       NumeroDeFuncionario, _COMPANYRELATIONSHIP: [{PERSON_ID, DataDeAdimissao, DataDeInativacao}]).
  POST /interop/skill/V1/LAACCB_TimeTrackerZalranex: one period {UserIdentifier, Startdate, Enddate},
       kept as FOLDER/movements/<n>.json."""
import argparse, json, os, secrets, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=8743)
args.add_argument("--dir", default="talentia")
opts = args.parse_args()
MOVEMENTS = os.path.join(opts.dir, "movements")
os.makedirs(MOVEMENTS, exist_ok=True)
tokens = set()
lock = threading.Lock()


class Talentia(BaseHTTPRequestHandler):
    def answer(self, status, value=None):
        body = json.dumps(value).encode() if value is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")
        path = self.path.split("?")[0].rstrip("/")
        if path == "/interop/logon":
            if not body.get("UserName") or not body.get("Password"):
                return self.answer(401, {"error": "invalid credentials"})
            token = secrets.token_hex(16)
            tokens.add(token)
            return self.answer(200, {"token": token})
        if self.headers.get("Authorization", "").replace("TalentiaBearer ", "") not in tokens:
            return self.answer(401, {"error": "not signed in"})
        if path == "/interop/skill/V1/LAACCB_TimeTrackerGetPerson_Zalranex":
            people = os.path.join(opts.dir, "people.json")
            person = json.load(open(people, encoding="utf-8")) if os.path.exists(people) else []
            return self.answer(200, {"data": {"PERSON": person[: int(body.get("PageSize", len(person)))]}})
        if path == "/interop/skill/V1/LAACCB_TimeTrackerZalranex":
            if not body.get("UserIdentifier"):
                return self.answer(400, {"error": "UserIdentifier missing"})
            with lock:
                n = len(os.listdir(MOVEMENTS)) + 1
                json.dump(body, open(os.path.join(MOVEMENTS, "%d.json" % n), "w", encoding="utf-8"))
            return self.answer(200, {"id": n})
        self.answer(404)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", opts.port), Talentia).serve_forever()
