# Stand-in for the SMTP server the programs send e-mail through: takes every message and records it.
"""smtp_server.py --port N --dir FOLDER: an SMTP server on 127.0.0.1 that accepts every message and
writes it as FOLDER/<n>.eml (the envelope in X-Envelope-From / X-Envelope-To headers, then the data)."""
import argparse, os, socketserver, threading

args = argparse.ArgumentParser()
args.add_argument("--port", type=int, default=2525)
args.add_argument("--dir", default="mails")
opts = args.parse_args()
os.makedirs(opts.dir, exist_ok=True)
lock = threading.Lock()


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())

    def handle(self):
        sender, recipients = "", []
        self.reply("220 127.0.0.1 stand-in SMTP")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            command = line.decode("latin-1").strip()
            verb = command[:4].upper()
            if verb in ("EHLO", "HELO"):
                self.reply("250-127.0.0.1" if verb == "EHLO" else "250 127.0.0.1")
                if verb == "EHLO":
                    self.reply("250 AUTH PLAIN LOGIN")
            elif verb == "AUTH":
                self.reply("235 accepted")
            elif verb == "MAIL":
                sender, recipients = command[10:].strip(" <>"), []
                self.reply("250 OK")
            elif verb == "RCPT":
                recipients.append(command[8:].strip(" <>"))
                self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 end with <CRLF>.<CRLF>")
                data = []
                while True:
                    part = self.rfile.readline()
                    if not part or part in (b".\r\n", b".\n"):
                        break
                    data.append(part[1:] if part.startswith(b"..") else part)
                with lock:
                    n = len(os.listdir(opts.dir)) + 1
                    with open(os.path.join(opts.dir, "%d.eml" % n), "wb") as f:
                        f.write(("X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n" % (sender, ", ".join(recipients))).encode())
                        f.write(b"".join(data))
                self.reply("250 queued as %d" % n)
            elif verb == "QUIT":
                self.reply("221 bye")
                return
            else:
                self.reply("250 OK")


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


Server(("127.0.0.1", opts.port), Session).serve_forever()
