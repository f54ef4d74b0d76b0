#!/usr/bin/env python3
"""Stand-in for the program's download server, which cannot be had here.

python3 stubs/cdn.py FOLDER PORT serves the files of FOLDER over HTTP on 127.0.0.1:PORT,
and for a POST to feedback.php appends the posted guid to FOLDER/feedback.log."""
import functools
import http.server
import os
import sys
import urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_POST(self):
        if urllib.parse.urlsplit(self.path).path != "/feedback.php":
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
        with open(os.path.join(self.directory, "feedback.log"), "a") as log:
            for guid in urllib.parse.parse_qs(body).get("guid", []):
                log.write(guid + "\n")
        self.send_response(200)
        self.send_header("Content-Length", "0")
        self.end_headers()


if __name__ == "__main__":
    folder, port = sys.argv[1], int(sys.argv[2])
    handler = functools.partial(Handler, directory=folder)
    http.server.ThreadingHTTPServer(("127.0.0.1", port), handler).serve_forever()
