# Stand-in for the SMS gateway the service sends and receives SMS through: records what it is given.
"""sms_gateway.py --port N --dir FOLDER: an HTTP gateway on 127.0.0.1 (JSON bodies).
  POST /messages        {number, message, client}: the SMS is taken and delivered; it is kept as
                        FOLDER/out/<id>.json with its id and dateSend; answers that message.
  GET  /messages/<id>   the message sent with that id (404 when unknown).
  GET  /messagesin      the messages received (FOLDER/in/*.json: number, message, createdAt) not yet
                        processed, each with its id (the file name).
  PUT  /messagesin/<id> stores dateProcessed and client on a received message."""
import argparse, datetime, json, os, threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=8742)
args.add_argument("--dir", default="sms")
opts = args.parse_args()
OUT, IN = os.path.join(opts.dir, "out"), os.path.join(opts.dir, "in")
os.makedirs(OUT, exist_ok=True)
os.makedirs(IN, exist_ok=True)
lock = threading.Lock()


def load(path):
    with open(path, encoding="utf-8") as f:
        return json.load(f)


def save(path, value):
    with open(path, "w", encoding="utf-8") as f:
        json.dump(value, f)


class Gateway(BaseHTTPRequestHandler):
    def answer(self, status, value=None):
        body = json.dumps(value).encode() if value is not None else b""
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def body(self):
        return json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))) or b"{}")

    def do_POST(self):
        if self.path.rstrip("/") != "/messages":
            return self.answer(404)
        sms = self.body()
        if not sms.get("number"):
            return self.answer(400, {"error": "number missing"})
        with lock:
            sms["id"] = len(os.listdir(OUT)) + 1
            sms["dateSend"] = datetime.datetime.now().isoformat(timespec="seconds")
            save(os.path.join(OUT, "%d.json" % sms["id"]), sms)
        self.answer(200, sms)

    def do_GET(self):
        parts = self.path.strip("/").split("/")
        if parts[0] == "messages" and len(parts) == 2:
            path = os.path.join(OUT, parts[1] + ".json")
            return self.answer(200, load(path)) if os.path.exists(path) else self.answer(404)
        if parts == ["messagesin"]:
            received = []
            for name in sorted(os.listdir(IN)):
                sms = load(os.path.join(IN, name))
                if not sms.get("dateProcessed"):
                    sms["id"] = int(name.split(".")[0])
                    received.append(sms)
            return self.answer(200, received)
        self.answer(404)

    def do_PUT(self):
        parts = self.path.strip("/").split("/")
        path = os.path.join(IN, parts[-1] + ".json")
        if parts[0] != "messagesin" or not os.path.exists(path):
            return self.answer(404)
        change = self.body()
        with lock:
            sms = load(path)
            sms["dateProcessed"], sms["client"] = change.get("dateProcessed"), change.get("client")
            save(path, sms)
        self.answer(200, sms)

    def log_message(self, *a):
        pass


ThreadingHTTPServer(("127.0.0.1", opts.port), Gateway).serve_forever()
