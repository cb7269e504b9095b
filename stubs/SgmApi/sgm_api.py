# Stand-in for the SGM maintenance API the service sends the employees' times on work orders to.
"""sgm_api.py --port N --dir FOLDER: an HTTP API on 127.0.0.1.
  POST /api/WorkOrderEmployeeTimes/Multiple [{workOrderId, date, duration, employeeCode}, ...]: each time
       is kept as a line of FOLDER/times.jsonl and answered in the same order with its date as
       yyyy-MM-ddT00:00:00 and responseData {result, message}: result "0" when registered, "5" with
       "Ordem fechada" for a work order listed in FOLDER/closed.txt (one id a line), "1" when the
       employee or the duration is missing."""
import argparse, json, os, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=8744)
args.add_argument("--dir", default="sgm")
opts = args.parse_args()
os.makedirs(opts.dir, exist_ok=True)
lock = threading.Lock()


def closed_orders():
    path = os.path.join(opts.dir, "closed.txt")
    return set(line.strip() for line in open(path)) if os.path.exists(path) else set()


class Sgm(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path.rstrip("/") != "/api/WorkOrderEmployeeTimes/Multiple":
            self.send_response(404)
            self.end_headers()
            return
        times = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"[]")
        closed = closed_orders()
        answers = []
        with lock, open(os.path.join(opts.dir, "times.jsonl"), "a", encoding="utf-8") as log:
            for t in times:
                order = str(t.get("workOrderId", ""))
                if order in closed:
                    result = {"result": "5", "message": "Ordem fechada"}
                elif not t.get("employeeCode") or not t.get("duration"):
                    result = {"result": "1", "message": "Funcionario ou duracao em falta"}
                else:
                    result = {"result": "0", "message": "Registado"}
                    log.write(json.dumps(t) + "\n")
                answers.append({"workOrderId": order, "date": str(t.get("date", ""))[:10] + "T00:00:00",
                                "duration": str(t.get("duration", "")), "employeeCode": str(t.get("employeeCode", "")),
                                "responseData": result})
        body = json.dumps(answers).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", opts.port), Sgm).serve_forever()
