#!/usr/bin/env python3
"""Stand-in for the licence lookup web service that CallsignClient calls.

Serves /api/license-view/basicSearch/getLicenses on 127.0.0.1: the answer to a searchValue is the
file given for it at start; any other searchValue gets 404, as an unknown request does.
Usage: lookup_standin.py [--port N] --answer SEARCHVALUE FILE [--answer SEARCHVALUE FILE ...]
Prints the port it listens on, then serves until it is ended.
"""
import argparse
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

PATH = "/api/license-view/basicSearch/getLicenses"


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--answer", nargs=2, action="append", default=[], metavar=("SEARCHVALUE", "FILE"))
    args = parser.parse_args()
    answers = {}
    for value, path in args.answer:
        with open(path, "rb") as f:
            answers[value] = f.read()

    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            url = urlparse(self.path)
            value = parse_qs(url.query).get("searchValue", [""])[0]
            body = answers.get(value) if url.path == PATH else None
            if body is None:
                self.send_response(404)
                self.end_headers()
                return
            self.send_response(200)
            self.send_header("Content-Type", "text/xml")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

        def log_message(self, *args):
            pass

    server = HTTPServer(("127.0.0.1", args.port), Handler)
    print(server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    sys.exit(main())
