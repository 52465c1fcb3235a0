#!/usr/bin/env python3
"""Stand-in for the SMS gateway that GlobalFunctions.SendSMS posts to; not the real gateway.

Usage: python3 stubs/sms_gateway.py PORT RECORD_FILE
Listens on 127.0.0.1:PORT. Each POST is one message: its user, mobile, sender id and text are read from
the query of the URL that SendSMS built (user, password, mobile, sender, text), appended to RECORD_FILE
as one JSON line, and answered with a JSON status naming the message recorded.
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlsplit


class Gateway(BaseHTTPRequestHandler):
    count = 0

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        query = parse_qs(urlsplit(self.path).query)
        field = lambda name: query.get(name, [""])[0]
        Gateway.count += 1
        message = {"id": Gateway.count, "user": field("user"), "mobile": field("mobile"),
                   "sender": field("sender"), "text": field("text")}
        with open(sys.argv[2], "a") as record:
            record.write(json.dumps(message) + "\n")
        body = json.dumps({"status": "sent", "message": message}).encode()
        self.send_response(200)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Gateway).serve_forever()
