#!/usr/bin/env python3
# Stand-in for Microsoft SQL Server, which Beyan reaches through System.Data.SqlClient (001
# DBObject). Speaks TDS 7.4 on 127.0.0.1 (PRELOGIN without encryption, LOGIN7, SQL batches, RPC
# sp_executesql, attention, connection reset) and keeps each database (initial catalog) in one
# SQLite file of that name in the data folder. A database that does not exist yet is made by running
# 003_Beyan/db/schema.sql through the stand-in. Python 3 standard library only.
#
#   python3 stubs/sqlserver/server.py [--port 1433] [--dir .]
import argparse
import datetime
import os
import socketserver
import sqlite3
import struct
import sys
import threading
from decimal import Decimal

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))

from tsql import SqlError, split_go, parse_date, date_of, fmt_date, type_info   # noqa: E402
from engine import Session, Logins                                               # noqa: E402

HERE = os.path.dirname(os.path.abspath(__file__))
SCHEMA = os.path.normpath(os.path.join(HERE, "..", "..", "003_Beyan", "db", "schema.sql"))

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])   # SQL_Latin1_General_CP1_CI_AS
SERVER_NAME = "BEYAN"


def log(*a):
    print("[sqlserver]", *a, file=sys.stderr, flush=True)


# ---------------------------------------------------------------- server (databases, logins)

class Server:
    def __init__(self, folder, schema=SCHEMA):
        self.folder = os.path.abspath(folder)
        os.makedirs(self.folder, exist_ok=True)
        self.schema = schema
        self.logins = Logins(self.folder)
        self.lock = threading.Lock()
        self.templates = {}

    def script_for(self, path):
        """db/<name>.sql for a database of that name (e.g. beyan_log), else the schema script."""
        base = os.path.splitext(os.path.basename(path))[0]
        own = os.path.join(os.path.dirname(self.schema), base + ".sql")
        if base and os.path.exists(own) and os.path.abspath(own) != os.path.abspath(self.schema):
            return own
        return self.schema

    def db_path(self, name):
        name = (name or "master").replace("\\", "/")
        return os.path.join(self.folder, name)

    def create_db(self, path):
        with self.lock:
            if os.path.exists(path):
                return
            mem = self._template(self.script_for(path))
            d = os.path.dirname(path)
            if d:
                os.makedirs(d, exist_ok=True)
            dst = sqlite3.connect(path)
            mem.backup(dst)
            dst.execute("PRAGMA journal_mode = DELETE").fetchall()
            dst.close()
            log("created database", path)

    def _template(self, script):
        """The script run once into memory; new databases are copies of it."""
        try:
            st = os.stat(script)
            key = (st.st_mtime, st.st_size)
        except OSError:
            key = None
        t = self.templates.get(script)
        if t is not None and key == t[1]:
            return t[0]
        mem = sqlite3.connect(":memory:", isolation_level=None, check_same_thread=False)
        sess = Session(self, login="dbo", dbname="", conn=mem)
        if key is not None:
            with open(script, encoding="utf-8-sig") as f:
                text = f.read()
            for part in split_go(text):
                res = sess.batch(part)
                for e in res.events:
                    if e[0] == "error":
                        log("%s: error %d: %s\n    in: %s" % (os.path.basename(script), e[1].number, e[1].msg, part.strip()[:200]))
        else:
            log("no schema script at", script)
        self.templates[script] = (mem, key)
        return mem


# ---------------------------------------------------------------- TDS encoding

def bvarchar(s):
    b = s.encode("utf-16-le")
    return bytes([len(s)]) + b


def usvarchar(s):
    b = s.encode("utf-16-le")
    return struct.pack("<H", len(s)) + b


def envchange(typ, new, old):
    def enc(v):
        if v is None:
            return b"\x00"
        if isinstance(v, bytes):
            return bytes([len(v)]) + v
        return bvarchar(v)
    body = bytes([typ]) + enc(new) + enc(old)
    return b"\xE3" + struct.pack("<H", len(body)) + body


def error_token(e, info=False):
    body = struct.pack("<iBB", e.number, e.state, e.cls) + usvarchar(e.msg[:2000]) + bvarchar(SERVER_NAME) + \
        bvarchar("") + struct.pack("<i", 1)
    return (b"\xAB" if info else b"\xAA") + struct.pack("<H", len(body)) + body


def done(token, status, count=0, curcmd=0xC1):
    return bytes([token]) + struct.pack("<HHQ", status, curcmd, count or 0)


DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x1, 0x2, 0x10, 0x20


def colmeta(cols):
    out = [b"\x81", struct.pack("<H", len(cols))]
    for name, ti in cols:
        out.append(struct.pack("<IH", 0, 0x0009))
        out.append(typeinfo(ti))
        out.append(bvarchar(name[:128]))
    return b"".join(out)


def typeinfo(ti):
    k = ti[0]
    if k == "int":
        return b"\x26\x04"
    if k == "bigint":
        return b"\x26\x08"
    if k == "bit":
        return b"\x68\x01"
    if k == "date":
        return b"\x6F\x08"
    if k == "dec":
        p = min(max(ti[1], 1), 38)
        return bytes([0x6C if ti[1] == 38 and ti[2] == 0 else 0x6A, 17, p, ti[2]])
    if k == "float":
        return b"\x6D\x08"
    if k == "bin":
        return b"\xA5\xFF\xFF" if ti[1] <= 0 or ti[1] > 8000 else b"\xA5" + struct.pack("<H", ti[1])
    n = ti[1]
    if n <= 0 or n > 4000:
        return b"\xE7\xFF\xFF" + COLLATION
    return b"\xE7" + struct.pack("<H", n * 2) + COLLATION


_EPOCH = datetime.datetime(1900, 1, 1)


def encode_value(v, ti):
    k = ti[0]
    if k in ("int", "bigint", "bit"):
        if v is None:
            return b"\x00"
        if isinstance(v, str):
            try:
                v = int(float(v))
            except ValueError:
                v = 1 if v.lower() == "true" else 0
        v = int(v)
        if k == "bit":
            return b"\x01" + (b"\x01" if v else b"\x00")
        if k == "int":
            if not -2 ** 31 <= v < 2 ** 31:
                raise SqlError(8115, "Arithmetic overflow error converting expression to data type int.")
            return b"\x04" + struct.pack("<i", v)
        return b"\x08" + struct.pack("<q", v)
    if k == "date":
        d = date_of(v) if v is not None else None
        if d is None:
            return b"\x00"
        delta = d - _EPOCH
        secs = delta.seconds + delta.microseconds / 1e6
        ticks = int(round(secs * 300))
        days = delta.days
        if ticks >= 300 * 86400:
            days += 1
            ticks = 0
        return b"\x08" + struct.pack("<iI", days, ticks)
    if k == "dec":
        if v is None:
            return b"\x00"
        try:
            dv = Decimal(str(v)) if not isinstance(v, float) else Decimal(repr(v))
        except Exception:
            return b"\x00"
        q = int((dv * (Decimal(10) ** ti[2])).to_integral_value())
        sign = 1 if q >= 0 else 0
        return bytes([17, sign]) + abs(q).to_bytes(16, "little")
    if k == "float":
        if v is None:
            return b"\x00"
        try:
            return b"\x08" + struct.pack("<d", float(v))
        except ValueError:
            return b"\x00"
    if k == "bin":
        if v is None:
            return b"\xFF\xFF\xFF\xFF\xFF\xFF\xFF\xFF" if ti[1] <= 0 or ti[1] > 8000 else b"\xFF\xFF"
        b = v if isinstance(v, bytes) else str(v).encode()
        if ti[1] <= 0 or ti[1] > 8000:
            return struct.pack("<Q", len(b)) + (struct.pack("<I", len(b)) + b if b else b"") + b"\x00\x00\x00\x00"
        return struct.pack("<H", len(b)) + b
    # text
    plp = ti[1] <= 0 or ti[1] > 4000
    if v is None:
        return b"\xFF\xFF\xFF\xFF\xFF\xFF\xFF\xFF" if plp else b"\xFF\xFF"
    if isinstance(v, float) and v == int(v) and abs(v) < 1e15:
        v = int(v)
    if isinstance(v, bytes):
        v = v.decode("utf-8", "replace")
    b = str(v).encode("utf-16-le")
    if plp:
        return struct.pack("<Q", len(b)) + (struct.pack("<I", len(b)) + b if b else b"") + b"\x00\x00\x00\x00"
    if len(b) > ti[1] * 2:
        b = b[:ti[1] * 2]
    return struct.pack("<H", len(b)) + b


def result_tokens(res, final_token, in_proc=False):
    """TDS tokens of an engine Result."""
    out = []
    last_done = None
    had_error = False
    donetok = 0xFF if in_proc else 0xFD
    for e in res.events:
        k = e[0]
        if k == "rows":
            cols, rows = e[1], e[2]
            out.append(colmeta(cols))
            for r in rows:
                parts = [b"\xD1"]
                for v, (name, ti) in zip(r, cols):
                    parts.append(encode_value(v, ti))
                out.append(b"".join(parts))
        elif k == "done":
            st = DONE_MORE
            if e[1] is not None and e[1] >= 0:
                st |= DONE_COUNT
            out.append(done(donetok, st, e[1] or 0))
            last_done = len(out) - 1
        elif k == "tran":
            typ, old, new = e[1], e[2], e[3]
            out.append(envchange(typ, struct.pack("<Q", new) if new else b"", struct.pack("<Q", old) if old else b""))
        elif k == "db":
            out.append(envchange(1, e[1], e[2]))
        elif k == "error":
            out.append(error_token(e[1]))
            out.append(done(donetok, DONE_MORE | DONE_ERROR, 0))
            last_done = len(out) - 1
            had_error = True
        elif k == "ret":
            out.append(b"\x79" + struct.pack("<i", int(e[1] or 0)))
    if final_token == 0xFD:
        if last_done is not None and last_done == len(out) - 1:
            b = bytearray(out[last_done])
            st = struct.unpack("<H", b[1:3])[0] & ~DONE_MORE
            b[1:3] = struct.pack("<H", st)
            out[last_done] = bytes(b)
        else:
            out.append(done(0xFD, DONE_ERROR if had_error else 0, 0))
    else:
        out.append(done(final_token, DONE_ERROR if had_error else 0, 0))
    return b"".join(out)


# ---------------------------------------------------------------- RPC parameter decoding

class Reader:
    def __init__(self, b, pos=0):
        self.b = b
        self.p = pos

    def take(self, n):
        v = self.b[self.p:self.p + n]
        if len(v) < n:
            raise SqlError(102, "Malformed request.")
        self.p += n
        return v

    def u8(self):
        return self.take(1)[0]

    def u16(self):
        return struct.unpack("<H", self.take(2))[0]

    def u32(self):
        return struct.unpack("<I", self.take(4))[0]

    def bvarchar(self):
        n = self.u8()
        return self.take(n * 2).decode("utf-16-le")

    def plp(self):
        total = struct.unpack("<Q", self.take(8))[0]
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        parts = []
        while True:
            n = self.u32()
            if n == 0:
                break
            parts.append(self.take(n))
        return b"".join(parts)


def read_param_value(r):
    """TYPE_INFO and value of one RPC parameter -> (python value, type_info)."""
    t = r.u8()
    fixed = {0x30: 1, 0x32: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x3E: 8, 0x3B: 4, 0x3D: 8, 0x3A: 4, 0x3C: 8, 0x7A: 4, 0x1F: 0}
    if t in fixed:
        n = fixed[t]
        return decode_fixed(t, r.take(n)), None
    if t in (0x26, 0x68, 0x6D, 0x6E, 0x6F, 0x24):
        r.u8()
        n = r.u8()
        if n == 0:
            return None, None
        data = r.take(n)
        if t == 0x26:
            return int.from_bytes(data, "little", signed=True), ("int", 4, 0)
        if t == 0x68:
            return data[0], ("bit", 1, 0)
        if t == 0x6D:
            return struct.unpack("<d" if n == 8 else "<f", data)[0], ("float", 8, 0)
        if t == 0x6E:
            if n == 8:
                hi, lo = struct.unpack("<iI", data)
                return ((hi << 32) + lo) / 10000.0, ("dec", 19, 4)
            return struct.unpack("<i", data)[0] / 10000.0, ("dec", 10, 4)
        if t == 0x6F:
            if n == 8:
                days, ticks = struct.unpack("<iI", data)
                d = _EPOCH + datetime.timedelta(days=days, seconds=ticks / 300.0)
            else:
                days, mins = struct.unpack("<HH", data)
                d = _EPOCH + datetime.timedelta(days=days, minutes=mins)
            return fmt_date(d), ("date", 8, 0)
        if t == 0x24:
            a = data
            s = "%08X-%04X-%04X-%s-%s" % (int.from_bytes(a[0:4], "little"), int.from_bytes(a[4:6], "little"),
                                          int.from_bytes(a[6:8], "little"), a[8:10].hex().upper(), a[10:16].hex().upper())
            return s, ("str", 36, 0)
    if t in (0x6A, 0x6C, 0x37, 0x3F):
        r.u8()
        prec = r.u8()
        scale = r.u8()
        n = r.u8()
        if n == 0:
            return None, ("dec", prec, scale)
        data = r.take(n)
        v = int.from_bytes(data[1:], "little")
        if data[0] == 0:
            v = -v
        return float(Decimal(v) / (Decimal(10) ** scale)), ("dec", prec, scale)
    if t == 0x28:   # date
        n = r.u8()
        if n == 0:
            return None, ("date", 8, 0)
        days = int.from_bytes(r.take(3), "little")
        return fmt_date(datetime.datetime(1, 1, 1) + datetime.timedelta(days=days)), ("date", 8, 0)
    if t in (0x29, 0x2A, 0x2B):
        scale = r.u8()
        n = r.u8()
        if n == 0:
            return None, ("date", 8, 0)
        data = r.take(n)
        tl = {0: 3, 1: 3, 2: 3, 3: 4, 4: 4, 5: 5, 6: 5, 7: 5}[scale]
        ticks = int.from_bytes(data[:tl], "little")
        secs = ticks / (10 ** scale)
        if t == 0x29:
            d = datetime.datetime(1900, 1, 1) + datetime.timedelta(seconds=secs)
        else:
            days = int.from_bytes(data[tl:tl + 3], "little")
            d = datetime.datetime(1, 1, 1) + datetime.timedelta(days=days, seconds=secs)
        return fmt_date(d), ("date", 8, 0)
    if t in (0xE7, 0xA7, 0xEF, 0xAF, 0xA5, 0xAD):
        maxlen = r.u16()
        if t in (0xE7, 0xA7, 0xEF, 0xAF):
            r.take(5)
        if maxlen == 0xFFFF:
            data = r.plp()
        else:
            n = r.u16()
            data = None if n == 0xFFFF else r.take(n)
        if data is None:
            return None, ("str", -1, 0)
        if t in (0xE7, 0xEF):
            return data.decode("utf-16-le"), ("str", -1 if maxlen == 0xFFFF else maxlen // 2, 0)
        if t in (0xA7, 0xAF):
            return data.decode("cp1254", "replace"), ("str", -1 if maxlen == 0xFFFF else maxlen, 0)
        return bytes(data), ("bin", -1, 0)
    if t in (0x63, 0x23, 0x22):   # ntext, text, image
        r.u32()
        if t != 0x22:
            r.take(5)
        tp = r.u8()
        if tp == 0:
            return None, ("str", -1, 0)
        r.take(tp + 8)
        n = r.u32()
        data = r.take(n)
        if t == 0x63:
            return data.decode("utf-16-le"), ("str", -1, 0)
        if t == 0x23:
            return data.decode("cp1254", "replace"), ("str", -1, 0)
        return bytes(data), ("bin", -1, 0)
    raise SqlError(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Type 0x%02X is not supported." % t)


def decode_fixed(t, data):
    if t in (0x30,):
        return data[0]
    if t == 0x32:
        return data[0]
    if t in (0x34, 0x38, 0x7F):
        return int.from_bytes(data, "little", signed=True)
    if t == 0x3E:
        return struct.unpack("<d", data)[0]
    if t == 0x3B:
        return struct.unpack("<f", data)[0]
    if t == 0x3D:
        days, ticks = struct.unpack("<iI", data)
        return fmt_date(_EPOCH + datetime.timedelta(days=days, seconds=ticks / 300.0))
    return None


PROC_IDS = {10: "sp_executesql", 12: "sp_prepexec", 13: "sp_execute", 11: "sp_prepare", 15: "sp_unprepare"}


# ---------------------------------------------------------------- one TDS connection

class Handler(socketserver.BaseRequestHandler):
    def setup(self):
        self.packet_size = 4096
        self.sess = None
        self.spid = 51 + (threading.get_ident() % 1000)

    def recv_exact(self, n):
        buf = b""
        while len(buf) < n:
            c = self.request.recv(n - len(buf))
            if not c:
                raise EOFError()
            buf += c
        return buf

    def read_message(self):
        """(type, status of first packet, payload) of one client message."""
        data = []
        first_status = None
        while True:
            h = self.recv_exact(8)
            typ, status, length = h[0], h[1], struct.unpack(">H", h[2:4])[0]
            if first_status is None:
                first_status = status
                mtype = typ
            data.append(self.recv_exact(length - 8))
            if status & 0x01:
                return mtype, first_status, b"".join(data)

    def send(self, typ, payload):
        size = self.packet_size - 8
        pid = 1
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b""]
        out = []
        for n, c in enumerate(chunks):
            last = n == len(chunks) - 1
            out.append(struct.pack(">BBHHBB", typ, 1 if last else 0, len(c) + 8, self.spid & 0xFFFF, pid & 0xFF, 0) + c)
            pid += 1
        self.request.sendall(b"".join(out))

    def handle(self):
        try:
            while True:
                typ, status, payload = self.read_message()
                if typ == 0x12:
                    self.prelogin(payload)
                elif typ == 0x10:
                    if not self.login(payload):
                        return
                elif typ == 0x01:
                    self.reset_flag(status)
                    self.sql_batch(payload)
                elif typ == 0x03:
                    self.reset_flag(status)
                    self.rpc(payload)
                elif typ == 0x06:
                    self.send(0x04, done(0xFD, DONE_ATTN))
                elif typ == 0x0E:
                    self.send(0x04, done(0xFD, DONE_ERROR))
                else:
                    log("unknown packet type", typ)
                    return
        except (EOFError, ConnectionError, OSError):
            pass
        finally:
            if self.sess is not None:
                self.sess.close()

    def reset_flag(self, status):
        if status & 0x08 and self.sess is not None:
            try:
                self.sess.reset()
            except (SqlError, sqlite3.Error) as e:
                log("connection reset:", e)

    # -- PRELOGIN
    def prelogin(self, payload):
        opts = [(0x00, struct.pack(">IH", 0x0F000000 | 0x07D0, 0)),   # version 15.0.2000
                (0x01, b"\x02"),                                        # encryption not supported
                (0x02, b"\x00"),
                (0x03, b""),
                (0x04, b"\x00")]
        head = b""
        body = b""
        off = len(opts) * 5 + 1
        for tok, data in opts:
            head += struct.pack(">BHH", tok, off + len(body), len(data))
            body += data
        self.send(0x04, head + b"\xFF" + body)

    # -- LOGIN7
    def login(self, p):
        r = Reader(p)
        pkt = struct.unpack("<I", p[8:12])[0]

        def field(off, pw=False):
            o, n = struct.unpack("<HH", p[off:off + 4])
            b = bytearray(p[o:o + n * 2])
            if pw:
                for i in range(len(b)):
                    x = b[i] ^ 0xA5
                    b[i] = ((x << 4) & 0xF0) | (x >> 4)
            return bytes(b).decode("utf-16-le")
        host, user, pw, app = field(36), field(40), field(44, True), field(48)
        db = field(68)
        if pkt >= 512:
            self.packet_size = min(pkt, 32767)
        if not self.server.engine.logins.check(user, pw):
            e = SqlError(18456, "Login failed for user '%s'." % user, 14, 1)
            self.send(0x04, error_token(e) + done(0xFD, DONE_ERROR))
            return False
        try:
            self.sess = Session(self.server.engine, login=user or "admin", dbname=db or "master", host=host, app=app)
        except SqlError as e:
            self.send(0x04, error_token(e) + done(0xFD, DONE_ERROR))
            return False
        except Exception as e:
            log("login failed:", repr(e))
            self.send(0x04, error_token(SqlError(4060, "Cannot open database \"%s\" requested by the login. %s" % (db, e), 11)) + done(0xFD, DONE_ERROR))
            return False
        prog = "Microsoft SQL Server".encode("utf-16-le")
        ack = b"\x01" + bytes([0x74, 0x00, 0x00, 0x04]) + bytes([len("Microsoft SQL Server")]) + prog + bytes([15, 0, 0x07, 0xD0])
        tokens = envchange(1, self.sess.dbname, "master") + \
            error_token(SqlError(5701, "Changed database context to '%s'." % self.sess.dbname, 0, 2), info=True) + \
            envchange(7, COLLATION, b"") + \
            envchange(2, "us_english", "") + \
            b"\xAD" + struct.pack("<H", len(ack)) + ack + \
            envchange(4, str(self.packet_size), "4096") + \
            done(0xFD, 0)
        self.send(0x04, tokens)
        return True

    # -- SQL batch
    @staticmethod
    def skip_headers(p):
        if len(p) >= 4:
            total = struct.unpack("<I", p[:4])[0]
            if 4 <= total <= len(p):
                return total
        return 0

    def sql_batch(self, payload):
        off = self.skip_headers(payload)
        text = payload[off:].decode("utf-16-le", "replace")
        res = self.sess.batch(text)
        self.send(0x04, result_tokens(res, 0xFD))

    # -- RPC
    def rpc(self, payload):
        off = self.skip_headers(payload)
        r = Reader(payload, off)
        out = []
        while r.p < len(r.b):
            n = r.u16()
            if n == 0xFFFF:
                name = PROC_IDS.get(r.u16(), "?")
            else:
                name = r.take(n * 2).decode("utf-16-le")
            r.u16()   # option flags
            params = []
            try:
                while r.p < len(r.b) and r.b[r.p] not in (0x80, 0xFF, 0xFE):
                    pname = r.bvarchar()
                    r.u8()   # status
                    v, ti = read_param_value(r)
                    params.append((pname[1:].lower() if pname else None, v, ti))
            except SqlError as e:
                res = __import__("engine").Result()
                res.add("error", e)
                out.append(result_tokens(res, 0xFE, True))
                break
            if r.p < len(r.b) and r.b[r.p] in (0x80, 0xFF):
                r.p += 1
            if name.lower() == "sp_executesql":
                text = params[0][1] if params else ""
                vals = {}
                types = {}
                for pn, v, ti in params[2:]:
                    vals[pn] = v
                    types[pn] = ti
                res = self.sess.batch(text or "", vals, types, rpc=True)
                res.add("ret", 0 if not any(e[0] == "error" for e in res.events) else 1)
            else:
                res = self.sess.exec_rpc(name, [(pn, v) for pn, v, ti in params])
            out.append(result_tokens(res, 0xFE, True))
        self.send(0x04, b"".join(out))


class TdsServer(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def main():
    ap = argparse.ArgumentParser(description="SQL Server stand-in (TDS 7.4 over SQLite)")
    ap.add_argument("--port", type=int, default=int(os.environ.get("SQLSERVER_PORT", "1433")))
    ap.add_argument("--dir", default=os.environ.get("SQLSERVER_DIR", "."))
    ap.add_argument("--host", default="127.0.0.1")
    ap.add_argument("--until-stdin-closes", action="store_true", help="exit when the parent closes stdin")
    a = ap.parse_args()
    if a.until_stdin_closes:
        threading.Thread(target=lambda: (sys.stdin.read(), os._exit(0)), daemon=True).start()
    srv = TdsServer((a.host, a.port), Handler)
    srv.engine = Server(a.dir)
    log("listening on %s:%d, databases in %s" % (a.host, a.port, srv.engine.folder))
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
