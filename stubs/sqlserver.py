#!/usr/bin/env python3
"""Stand-in for SQL Server: speaks enough TDS on 127.0.0.1 for the program's SqlClient queries.

Usage: sqlserver.py [port]   (1433 by default)
Its databases are SQLite files <name>.db in $STUBS_DATA, else stubs/data; a <name>.sql there with no
.db yet is loaded into one at start. EXEC sp_databases lists them; any other batch runs on the login's
database ("master" when none is named), with INFORMATION_SCHEMA.TABLES and T-SQL's + between strings.
Any login is accepted. A failing statement or an unknown database answers an ERROR token.
"""
import os
import re
import socketserver
import sqlite3
import struct
import sys

DATA = os.environ.get("STUBS_DATA") or os.path.join(os.path.dirname(os.path.abspath(__file__)), "data")
TABLES_VIEW = ("CREATE TEMP VIEW INFORMATION_SCHEMA_TABLES AS SELECT 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME,"
               " CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE"
               " FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite_%'")


def databases():
	names = {f[:-3] for f in os.listdir(DATA) if f.endswith(".db")} | {"master"}
	return sorted(names, key=str.lower)


def to_sqlite(sql):
	"""Reads INFORMATION_SCHEMA.TABLES from the view above and + beside a string literal as ||."""
	sql = re.sub(r"INFORMATION_SCHEMA\.TABLES", "INFORMATION_SCHEMA_TABLES", sql, flags=re.I)
	parts = re.split(r"('(?:[^']|'')*')", sql)
	for i in range(0, len(parts), 2):
		if i > 0:
			parts[i] = re.sub(r"^(\s*)\+", r"\1||", parts[i])
		if i + 1 < len(parts):
			parts[i] = re.sub(r"\+(\s*)$", r"||\1", parts[i])
	return "".join(parts)


def b_varchar(text):
	return bytes([len(text)]) + text.encode("utf-16-le")


def done(status, count=0):
	return struct.pack("<BHHQ", 0xFD, status, 0xC1, count)


def error(message):
	body = struct.pack("<iBBH", 50000, 1, 16, len(message)) + message.encode("utf-16-le")
	body += b_varchar("stub") + b_varchar("") + struct.pack("<i", 1)
	return struct.pack("<BH", 0xAA, len(body)) + body + done(2)


def result(names, rows):
	out = struct.pack("<BH", 0x81, len(names))
	for name in names:
		out += struct.pack("<IHBH", 0, 1, 0xE7, 8000) + b"\x09\x04\xd0\x00\x34" + b_varchar(name)
	for row in rows:
		out += b"\xd1"
		for value in row:
			if value is None:
				out += b"\xff\xff"
			else:
				data = str(value).encode("utf-16-le")
				out += struct.pack("<H", len(data)) + data
	return out + done(0x10, len(rows))


class Session(socketserver.BaseRequestHandler):
	def receive(self):
		"""Returns the type and the payload of the next message, its packets joined."""
		payload, kind = b"", None
		while True:
			header = self.read(8)
			if not header:
				return None, None
			kind, status, length = struct.unpack(">BBH", header[:4])
			payload += self.read(length - 8)
			if status & 1:
				return kind, payload

	def read(self, size):
		data = b""
		while len(data) < size:
			chunk = self.request.recv(size - len(data))
			if not chunk:
				return b""
			data += chunk
		return data

	def send(self, payload):
		chunks = [payload[i:i + 4088] for i in range(0, len(payload), 4088)] or [b""]
		for i, chunk in enumerate(chunks):
			last = 1 if i == len(chunks) - 1 else 0
			self.request.sendall(struct.pack(">BBHHBB", 4, last, len(chunk) + 8, 0, i + 1, 0) + chunk)

	def handle(self):
		self.db = None
		while True:
			kind, payload = self.receive()
			if kind is None:
				break
			if kind == 0x12:
				self.send(self.prelogin())
			elif kind == 0x10:
				self.send(self.login(payload))
			elif kind == 0x01:
				self.send(self.batch(payload[struct.unpack("<I", payload[:4])[0]:].decode("utf-16-le")))
			elif kind == 0x06:
				self.send(done(0x20))

	def prelogin(self):
		options = [(0, bytes([14, 0, 0, 0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, bytes(4)), (4, b"\x00")]
		offset, heads, data = 5 * len(options) + 1, b"", b""
		for token, value in options:
			heads += struct.pack(">BHH", token, offset + len(data), len(value))
			data += value
		return heads + b"\xff" + data

	def login(self, payload):
		start, length = struct.unpack("<HH", payload[68:72])
		name = payload[start:start + 2 * length].decode("utf-16-le") or "master"
		path = os.path.join(DATA, name + ".db")
		if name != "master" and not os.path.exists(path):
			return error("Cannot open database \"%s\" requested by the login." % name)
		self.db = sqlite3.connect(path if os.path.exists(path) else ":memory:")
		self.db.execute(TABLES_VIEW)
		change = b"\x01" + b_varchar(name) + b_varchar("master")
		ack = b"\x01" + bytes([0x74, 0, 0, 4]) + b_varchar("stub") + bytes(4)
		return (struct.pack("<BH", 0xE3, len(change)) + change + struct.pack("<BH", 0xAD, len(ack)) + ack
				+ done(0))

	def batch(self, sql):
		if re.fullmatch(r"\s*(EXEC(UTE)?\s+)?sp_databases\s*;?\s*", sql, re.I):
			return result(["DATABASE_NAME"], [[name] for name in databases()])
		try:
			cursor = self.db.execute(to_sqlite(sql))
			if cursor.description is None:
				self.db.commit()
				return done(0x10, max(cursor.rowcount, 0))
			return result([column[0] for column in cursor.description], cursor.fetchall())
		except sqlite3.Error as ex:
			return error(str(ex))


def main():
	for file in os.listdir(DATA):
		db = os.path.join(DATA, file[:-4] + ".db")
		if file.endswith(".sql") and not os.path.exists(db):
			with sqlite3.connect(db) as connection, open(os.path.join(DATA, file)) as script:
				connection.executescript(script.read())
	port = int(sys.argv[1]) if len(sys.argv) > 1 else 1433
	socketserver.ThreadingTCPServer.allow_reuse_address = True
	with socketserver.ThreadingTCPServer(("127.0.0.1", port), Session) as server:
		server.serve_forever()


if __name__ == "__main__":
	main()
