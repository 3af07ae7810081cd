#!/usr/bin/env python3
"""Stand-in for the outside web that the program reads: the pattern-file host
(drive.google.com) and the review sites. It is a small HTTP proxy on 127.0.0.1:
http requests come by absolute URI, https through CONNECT, where TLS ends with a
self-signed certificate for the hosts below (made at start with openssl as
stubs/cert.pem, under a name of its own; trust it with cert-sync). Any other host
or page answers 404.

    python3 stubs/webstub.py PORT
"""
import os
import ssl
import subprocess
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
HOSTS = ["drive.google.com"]
# The id in DownloadPatternFile names the project's pattern file.
PATTERN_FILES = {"YOUR_FILE_ID": os.path.join(HERE, "..", "src", "pattern.dat")}


def pattern_file(query):
    path = PATTERN_FILES.get(parse_qs(query).get("id", [""])[0])
    if path is None:
        return 404, [], b"Not Found"
    with open(path, "rb") as f:
        return 200, [("Content-Type", "application/octet-stream")], f.read()


def route(host, target):
    """Answers one request as (status, headers, body)."""
    parts = urlsplit(target)
    if host == "drive.google.com" and parts.path == "/uc":
        return pattern_file(parts.query)
    return 404, [], b"Not Found"


def make_context():
    cert, key = os.path.join(HERE, "cert.pem"), os.path.join(HERE, "key.pem")
    if not os.path.exists(cert):
        names = ",".join("DNS:" + h for h in HOSTS)
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", key, "-out", cert, "-subj", "/CN=RakuRev stand-in %d" % time.time(),
                        "-addext", "subjectAltName=" + names,
                        "-addext", "basicConstraints=critical,CA:TRUE"], check=True, capture_output=True)
    context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    context.load_cert_chain(cert, key)
    return context


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    tunnel_host = None

    def do_CONNECT(self):
        host = self.path.split(":")[0]
        if host not in HOSTS:
            self.answer(404, [], b"Not Found")
            return
        self.send_response(200, "Connection established")
        self.end_headers()
        self.connection = CONTEXT.wrap_socket(self.connection, server_side=True)
        self.rfile = self.connection.makefile("rb")
        self.wfile = self.connection.makefile("wb", buffering=0)
        self.tunnel_host = host
        self.close_connection = False
        while not self.close_connection:
            self.handle_one_request()

    def do_GET(self):
        if self.tunnel_host:
            host, target = self.tunnel_host, self.path
        else:
            parts = urlsplit(self.path)
            host, target = parts.hostname, parts.path + ("?" + parts.query if parts.query else "")
        self.answer(*route(host, target))

    def answer(self, status, headers, body):
        self.send_response(status)
        for name, value in headers:
            self.send_header(name, value)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    CONTEXT = make_context()
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
