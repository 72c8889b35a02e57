#!/usr/bin/env python3
"""Stand-in for a Fanuc controller's FTP server (device), through Debian's python3-pyftpdlib.

Serves FOLDER on 127.0.0.1:PORT (default 21) to user 'fanuc' with an empty password.
Usage: fanuc_ftp_server.py FOLDER [PORT]
"""
import sys

from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

folder = sys.argv[1] if len(sys.argv) > 1 else "."
port = int(sys.argv[2]) if len(sys.argv) > 2 else 21

authorizer = DummyAuthorizer()
authorizer.add_user("fanuc", "", folder, perm="elradfmw")
FTPHandler.authorizer = authorizer
FTPServer(("127.0.0.1", port), FTPHandler).serve_forever()
