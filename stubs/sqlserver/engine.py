# Stand-in for Microsoft SQL Server's query engine: runs T-SQL batches (statements, transactions,
# variables, IF/WHILE, scalar functions and procedures of the schema script, sp_addlogin and
# friends) on one SQLite database file per catalog. Used by server.py.
import ctypes
import ctypes.util
import sys
import datetime
import math
import os
import random
import re
import sqlite3
import threading
import traceback
import uuid

from tsql import (SqlError, Tok, Parser, Stmt, Ctx, Translator, tokenize, sig, unq, strval, qs, qi,
                  is_name, join, join_sp, split_go, type_info, coerce, parse_date, fmt_date, date_of,
                  _args, _close)

BUSY_MS = 5000

# ---------------------------------------------------------------- column types of a statement

try:
    if sys.implementation.name != "cpython":
        raise OSError("the connection handle is read from CPython's connection object")
    _lib = ctypes.CDLL(ctypes.util.find_library("sqlite3") or "libsqlite3.so.0")
    _lib.sqlite3_prepare_v2.argtypes = [ctypes.c_void_p, ctypes.c_char_p, ctypes.c_int,
                                        ctypes.POINTER(ctypes.c_void_p), ctypes.c_void_p]
    _lib.sqlite3_column_decltype.restype = ctypes.c_char_p
    _lib.sqlite3_column_decltype.argtypes = [ctypes.c_void_p, ctypes.c_int]
    _lib.sqlite3_column_count.argtypes = [ctypes.c_void_p]
    _lib.sqlite3_finalize.argtypes = [ctypes.c_void_p]
    _lib.sqlite3_db_filename.restype = ctypes.c_char_p
    _lib.sqlite3_db_filename.argtypes = [ctypes.c_void_p, ctypes.c_char_p]
except OSError:
    _lib = None


def _handle(conn):
    """The sqlite3* of a Python connection (first field after the object header)."""
    return ctypes.c_void_p.from_address(id(conn) + object.__basicsize__).value


def decltypes(conn, sql):
    """Declared types of the result columns of sql (None where SQLite has none)."""
    if _lib is None:
        return None
    st = ctypes.c_void_p()
    b = sql.encode("utf-8")
    if _lib.sqlite3_prepare_v2(_handle(conn), b, len(b), ctypes.byref(st), None) != 0 or not st.value:
        return None
    try:
        n = _lib.sqlite3_column_count(st)
        return [(lambda x: x.decode() if x else None)(_lib.sqlite3_column_decltype(st, i)) for i in range(n)]
    finally:
        _lib.sqlite3_finalize(st)


# ---------------------------------------------------------------- helper functions for SQLite

def fold(s):
    """Case folding for SQL Server's case-insensitive compare (Turkish i/I forms kept together)."""
    return s.replace("İ", "i").replace("I", "i").replace("ı", "i").lower()


def _nocase(a, b):
    a, b = fold(a), fold(b)
    return (a > b) - (a < b)


_like_cache = {}


def _like(pat, val, esc=None):
    if pat is None or val is None:
        return None
    key = (pat, esc)
    r = _like_cache.get(key)
    if r is None:
        out = []
        i = 0
        p = str(pat)
        while i < len(p):
            c = p[i]
            if esc and c == esc and i + 1 < len(p):
                out.append(re.escape(p[i + 1]))
                i += 2
                continue
            if c == "%":
                out.append(".*")
            elif c == "_":
                out.append(".")
            elif c == "[":
                j = p.find("]", i + 1)
                if j < 0:
                    out.append(re.escape(c))
                else:
                    body = p[i + 1:j]
                    if body.startswith("^"):
                        out.append("[^" + re.escape(body[1:]).replace("\\-", "-") + "]")
                    else:
                        out.append("[" + re.escape(body).replace("\\-", "-") + "]")
                    i = j
            else:
                out.append(re.escape(fold(c)))
            i += 1
        r = re.compile("^" + "".join(out) + "$", re.S)
        if len(_like_cache) > 2000:
            _like_cache.clear()
        _like_cache[key] = r
    return 1 if r.match(fold(str(val))) else 0


def _now():
    return fmt_date(datetime.datetime.now())


def _d(v):
    d = date_of(v)
    if d is None and v is not None:
        raise ValueError("Conversion failed when converting date and/or time from character string.")
    return d


def _dateadd(part, n, v):
    d = _d(v)
    if d is None or n is None:
        return None
    n = int(n)
    if part in ("year", "quarter", "month"):
        months = n * (12 if part == "year" else 3 if part == "quarter" else 1)
        y, m = divmod(d.month - 1 + months, 12)
        y += d.year
        import calendar
        day = min(d.day, calendar.monthrange(y, m + 1)[1])
        return fmt_date(d.replace(year=y, month=m + 1, day=day))
    delta = {"day": datetime.timedelta(days=n), "dayofyear": datetime.timedelta(days=n),
             "weekday": datetime.timedelta(days=n), "week": datetime.timedelta(weeks=n),
             "hour": datetime.timedelta(hours=n), "minute": datetime.timedelta(minutes=n),
             "second": datetime.timedelta(seconds=n),
             "millisecond": datetime.timedelta(milliseconds=n)}.get(part)
    if delta is None:
        raise ValueError("Invalid parameter 1 specified for dateadd.")
    return fmt_date(d + delta)


def _datediff(part, a, b):
    a, b = _d(a), _d(b)
    if a is None or b is None:
        return None
    if part == "year":
        return b.year - a.year
    if part == "quarter":
        return (b.year - a.year) * 4 + (b.month - 1) // 3 - (a.month - 1) // 3
    if part == "month":
        return (b.year - a.year) * 12 + b.month - a.month
    if part in ("day", "dayofyear", "weekday"):
        return (b.date() - a.date()).days
    if part == "week":
        return ((b.date() - a.date()).days + (a.isoweekday() % 7) - (b.isoweekday() % 7)) // 7
    secs = {"hour": 3600, "minute": 60, "second": 1}.get(part)
    if secs:
        return int((b.replace(microsecond=0, second=0 if secs > 1 else b.second, minute=0 if secs > 60 else b.minute) -
                    a.replace(microsecond=0, second=0 if secs > 1 else a.second, minute=0 if secs > 60 else a.minute)).total_seconds() // secs)
    if part == "millisecond":
        return int((b - a).total_seconds() * 1000)
    raise ValueError("Invalid parameter 1 specified for datediff.")


def _datepart(part, v):
    d = _d(v)
    if d is None:
        return None
    return {"year": d.year, "quarter": (d.month - 1) // 3 + 1, "month": d.month,
            "dayofyear": d.timetuple().tm_yday, "day": d.day, "week": int(d.strftime("%U")) + 1,
            "weekday": d.isoweekday() % 7 + 1, "hour": d.hour, "minute": d.minute, "second": d.second,
            "millisecond": d.microsecond // 1000}.get(part)


def _convert(typ, v, style=None):
    ti = type_info(typ)
    if v is None or ti is None:
        return v
    k = ti[0]
    if k == "str":
        if isinstance(v, str):
            d = parse_date(v) if style is not None else None
            if d is not None and re.match(r"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$", v):
                return _fmt_style(d, style)[:ti[1] if ti[1] > 0 else None]
            s = v
        elif isinstance(v, float):
            s = ("%.6g" % v) if style is None else repr(v)
            if v == int(v) and abs(v) < 1e15:
                s = str(int(v)) if style is None else s
        else:
            s = str(v)
        return s[:ti[1]] if ti[1] > 0 else s
    if k == "date":
        if isinstance(v, str):
            d = parse_date(v.strip(), style == 103 or style == 104, True)
            if d is None and style in (103, 104, 105):
                m = re.match(r"^(\d{1,2})[./-](\d{1,2})[./-](\d{4})", v.strip())
                if m:
                    d = datetime.datetime(int(m.group(3)), int(m.group(2)), int(m.group(1)))
            if d is None:
                raise ValueError("Conversion failed when converting date and/or time from character string.")
        else:
            d = date_of(v)
        if typ.strip().upper() == "DATE":
            d = d.replace(hour=0, minute=0, second=0, microsecond=0)
        return fmt_date(d)
    return coerce(v, ti)


def _fmt_style(d, style):
    style = int(style or 0)
    fm = {101: "%m/%d/%Y", 103: "%d/%m/%Y", 104: "%d.%m.%Y", 105: "%d-%m-%Y", 106: "%d %b %Y",
          108: "%H:%M:%S", 110: "%m-%d-%Y", 111: "%Y/%m/%d", 112: "%Y%m%d", 120: "%Y-%m-%d %H:%M:%S",
          23: "%Y-%m-%d", 1: "%m/%d/%y", 3: "%d/%m/%y", 4: "%d.%m.%y", 102: "%Y.%m.%d", 20: "%Y-%m-%d %H:%M:%S"}
    if style in (121, 21, 126, 127):
        return fmt_date(d) if style in (121, 21) else d.strftime("%Y-%m-%dT%H:%M:%S.") + "%03d" % (d.microsecond // 1000)
    if style in fm:
        return d.strftime(fm[style])
    return d.strftime("%b %d %Y %I:%M%p").replace(" 0", "  ")


def _isnumeric(v):
    if v is None:
        return 0
    if isinstance(v, (int, float)):
        return 1
    try:
        float(str(v).strip())
        return 1
    except ValueError:
        return 0


def _safe(f):
    def g(*a):
        try:
            return f(*a)
        except SqlError:
            raise
        except Exception as e:  # reported through SQLite as a function error
            raise ValueError(str(e))
    return g


def register_builtins(conn, sess):
    cf = conn.create_function
    conn.create_collation("NOCASE", _nocase)
    cf("like", 2, _like)
    cf("like", 3, _like)
    cf("getdate", 0, _now)
    cf("getutcdate", 0, lambda: fmt_date(datetime.datetime.utcnow()))
    cf("suser_sname", -1, lambda *a: sess.login)
    cf("db_name", -1, lambda *a: sess.dbname)
    cf("host_name", 0, lambda: sess.host)
    cf("app_name", 0, lambda: sess.app)
    cf("tsql_len", 1, lambda v: None if v is None else len(str(v).rstrip(" ")))
    cf("datalength", 1, lambda v: None if v is None else len(str(v)) * 2)
    cf("charindex", 2, lambda a, b: None if a is None or b is None else fold(str(b)).find(fold(str(a))) + 1)
    cf("charindex", 3, lambda a, b, s: None if a is None or b is None else
       fold(str(b)).find(fold(str(a)), max(int(s or 1), 1) - 1) + 1)
    cf("patindex", 2, _patindex)
    cf("tsql_left", 2, lambda s, n: None if s is None or n is None else str(s)[:max(int(n), 0)])
    cf("tsql_right", 2, lambda s, n: None if s is None or n is None else (str(s)[-int(n):] if int(n) > 0 else ""))
    cf("tsql_day", 1, _safe(lambda v: _datepart("day", v)))
    cf("tsql_month", 1, _safe(lambda v: _datepart("month", v)))
    cf("tsql_year", 1, _safe(lambda v: _datepart("year", v)))
    cf("dateadd", 3, _safe(_dateadd))
    cf("datediff", 3, _safe(_datediff))
    cf("datepart", 2, _safe(_datepart))
    cf("eomonth", 1, _safe(lambda v: fmt_date(_d(_dateadd("day", -1, _dateadd("month", 1, fmt_date(_d(v).replace(day=1, hour=0, minute=0, second=0, microsecond=0))))))))
    cf("tsql_convert", 3, _safe(_convert))
    cf("newid", 0, lambda: str(uuid.uuid4()).upper())
    cf("space", 1, lambda n: None if n is None else " " * int(n))
    cf("replicate", 2, lambda s, n: None if s is None or n is None else str(s) * int(n))
    cf("ceiling", 1, lambda v: None if v is None else math.ceil(v))
    cf("floor", 1, lambda v: None if v is None else math.floor(v))
    cf("isnumeric", 1, _isnumeric)
    cf("isdate", 1, lambda v: 0 if v is None or date_of(v) is None else 1)
    cf("tsql_str", -1, lambda v, *a: None if v is None else ("%" + str(int(a[0]) if a else 10) + "." + str(int(a[1]) if len(a) > 1 else 0) + "f") % float(v))
    cf("power", 2, lambda a, b: None if a is None or b is None else a ** b)
    cf("square", 1, lambda a: None if a is None else a * a)
    cf("sqrt", 1, lambda a: None if a is None else math.sqrt(a))
    cf("ln", 1, lambda a: None if a is None else math.log(a))
    cf("exp", 1, lambda a: None if a is None else math.exp(a))
    cf("pi", 0, lambda: math.pi)
    cf("tsql_rand", -1, lambda *a: random.random())
    cf("reverse", 1, lambda s: None if s is None else str(s)[::-1])
    cf("stuff", 4, lambda s, st, ln, r: None if s is None else str(s)[:int(st) - 1] + (r or "") + str(s)[int(st) - 1 + int(ln):])
    cf("ascii", 1, lambda s: None if not s else ord(str(s)[0]))
    cf("char", 1, lambda n: None if n is None else chr(int(n)))
    cf("unicode", 1, lambda s: None if not s else ord(str(s)[0]))
    cf("concat", -1, lambda *a: "".join("" if x is None else (str(int(x)) if isinstance(x, float) and x == int(x) else str(x)) for x in a))
    cf("upper", 1, lambda s: None if s is None else str(s).upper())
    cf("lower", 1, lambda s: None if s is None else str(s).lower())
    cf("object_id", -1, lambda *a: sess.object_id(*a))
    cf("ident_current", 1, lambda t: sess.ident_current(t))


def _patindex(p, v):
    if p is None or v is None:
        return None
    v = str(v)
    inner = p.strip("%")
    for i in range(len(v)):
        for j in range(i + 1, len(v) + 1):
            if _like(inner, v[i:j]):
                return i + 1
    return 0


# ---------------------------------------------------------------- errors from SQLite

def map_error(e, sess, sql=""):
    msg = str(e)
    m = re.match(r"UNIQUE constraint failed: ([^.]+)\.", msg)
    if m:
        t = m.group(1)
        if getattr(e, "sqlite_errorname", "") == "SQLITE_CONSTRAINT_PRIMARYKEY":
            return SqlError(2627, "Violation of PRIMARY KEY constraint 'PK_%s'. Cannot insert duplicate key in object 'dbo.%s'." % (t, t), 14)
        return SqlError(2627, "Violation of UNIQUE KEY constraint 'UQ_%s'. Cannot insert duplicate key in object 'dbo.%s'." % (t, t), 14)
    if "FOREIGN KEY constraint failed" in msg:
        verb = (sql.split() or ["INSERT"])[0].upper()
        return SqlError(547, "The %s statement conflicted with the FOREIGN KEY constraint. The conflict occurred in database '%s'." % (verb, sess.dbname))
    m = re.match(r"CHECK constraint failed: len8152_", msg)
    if m:
        return SqlError(8152, "String or binary data would be truncated.")
    m = re.match(r"CHECK constraint failed: (.*)", msg)
    if m:
        verb = (sql.split() or ["INSERT"])[0].upper()
        return SqlError(547, "The %s statement conflicted with the CHECK constraint \"%s\". The conflict occurred in database '%s'." % (verb, m.group(1), sess.dbname))
    m = re.match(r"NOT NULL constraint failed: ([^.]+)\.(.*)", msg)
    if m:
        verb = (sql.split() or ["INSERT"])[0].upper()
        return SqlError(515, "Cannot insert the value NULL into column '%s', table '%s.dbo.%s'; column does not allow nulls. %s fails." % (m.group(2), sess.dbname, m.group(1), verb))
    m = re.match(r"no such table: (?:main\.)?(.*)", msg)
    if m:
        return SqlError(208, "Invalid object name '%s'." % m.group(1))
    m = re.match(r"no such column: (.*)", msg)
    if m:
        return SqlError(207, "Invalid column name '%s'." % m.group(1).split(".")[-1])
    m = re.match(r"no such function: (.*)", msg)
    if m:
        return SqlError(195, "'%s' is not a recognized built-in function name." % m.group(1))
    m = re.match(r'near "(.*?)": syntax error', msg)
    if m:
        return SqlError(102, "Incorrect syntax near '%s'." % m.group(1), 15)
    if "syntax error" in msg or "incomplete input" in msg:
        return SqlError(102, "Incorrect syntax near the end of the statement.", 15)
    m = re.match(r"You did not supply a value for binding parameter :(?:v_)?(.*)\.", msg)
    if m:
        return SqlError(137, 'Must declare the scalar variable "@%s".' % m.group(1), 15)
    if "database is locked" in msg or "database table is locked" in msg:
        return SqlError(1222, "Lock request time out period exceeded.")
    if "Conversion failed" in msg:
        return SqlError(241, msg)
    if "already exists" in msg:
        return SqlError(2714, "There is already an object named '%s' in the database." % msg.split()[1].strip('"'))
    if "user-defined function raised exception" in msg:
        return SqlError(50000, "Error in a user-defined function.")
    return SqlError(50000, msg)


# ---------------------------------------------------------------- modules (functions/procedures)

class Module:
    def __init__(self, kind, name, params, returns, body, text):
        self.kind = kind          # FUNCTION / PROCEDURE
        self.name = name
        self.params = params      # list of (name lower without @, type, default tokens or None, output)
        self.returns = returns    # declared type text (functions)
        self.body = body          # list of Stmt
        self.text = text


def parse_module(text):
    """CREATE FUNCTION / PROCEDURE text -> Module."""
    toks = sig(tokenize(text))
    i = 0
    while toks[i].u in ("CREATE", "ALTER", "OR"):
        i += 1
    kind = toks[i].u
    if kind == "PROC":
        kind = "PROCEDURE"
    i += 1
    name = unq(toks[i])
    if i + 2 < len(toks) and toks[i + 1].t == ".":
        i += 2
        name = unq(toks[i])
    i += 1
    params = []
    paren = i < len(toks) and toks[i].t == "("
    if paren:
        e = _close(toks, i)
        plist = toks[i + 1:e]
        i = e + 1
    else:
        j = i
        while j < len(toks) and not (toks[j].k == "ident" and toks[j].u in ("AS", "WITH", "RETURNS")):
            j += 1
        plist = toks[i:j]
        i = j
    for a in _args(plist):
        if not a:
            continue
        pname = a[0].t[1:].lower()
        rest = a[1:]
        if rest and rest[0].k == "ident" and rest[0].u == "AS":
            rest = rest[1:]
        out = False
        dflt = None
        if rest and rest[-1].k == "ident" and rest[-1].u in ("OUTPUT", "OUT", "READONLY"):
            out = rest[-1].u != "READONLY"
            rest = rest[:-1]
        k = [x for x, t in enumerate(rest) if t.t == "="]
        if k:
            dflt = rest[k[0] + 1:]
            rest = rest[:k[0]]
        params.append((pname, join(rest), dflt, out))
    returns = None
    if i < len(toks) and toks[i].u == "RETURNS":
        j = i + 1
        while j < len(toks) and not (toks[j].k == "ident" and toks[j].u in ("AS", "WITH", "BEGIN")):
            j += 1
        returns = join(toks[i + 1:j])
        i = j
    if i < len(toks) and toks[i].u == "WITH":
        i += 1
        while i < len(toks) and toks[i].u != "AS":
            i += 1
    if i < len(toks) and toks[i].u == "AS":
        i += 1
    body_toks = toks[i:]
    if kind == "FUNCTION" and body_toks and body_toks[0].u == "RETURN" and returns and returns.upper() == "TABLE":
        raise SqlError(50000, "Table-valued functions are not supported by this server.")
    body = Parser(body_toks).statements()
    return Module(kind, name, params, returns, body, text)


class Return(Exception):
    def __init__(self, value):
        self.value = value


class Break(Exception):
    pass


class Continue(Exception):
    pass


# ---------------------------------------------------------------- logins (server level)

class Logins:
    """Logins kept in the SQLite file 'master' of the data folder."""

    def __init__(self, folder):
        self.path = os.path.join(folder, "master")
        self.lock = threading.Lock()
        with self.lock:
            c = sqlite3.connect(self.path, timeout=BUSY_MS / 1000)
            c.execute("CREATE TABLE IF NOT EXISTS syslogins (name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT, dbname TEXT)")
            c.execute("CREATE TABLE IF NOT EXISTS sysusers (dbname TEXT COLLATE NOCASE, login TEXT COLLATE NOCASE, name TEXT, role TEXT)")
            c.commit()
            c.close()

    def _do(self, sql, args=()):
        with self.lock:
            c = sqlite3.connect(self.path, timeout=BUSY_MS / 1000)
            try:
                r = c.execute(sql, args).fetchall()
                c.commit()
                return r
            finally:
                c.close()

    def check(self, name, password):
        # known logins need their password; admin and unknown logins get in with an empty one
        if (name or "").lower() == "admin" and password == "":
            return True
        r = self._do("SELECT password FROM syslogins WHERE name = ?", (name,))
        if not r:
            return password == ""
        return (r[0][0] or "") == password

    def add(self, name, password, db):
        if self._do("SELECT 1 FROM syslogins WHERE name = ?", (name,)):
            raise SqlError(15025, "The server principal '%s' already exists." % name)
        self._do("INSERT INTO syslogins VALUES (?, ?, ?)", (name, password or "", db))

    def password(self, old, new, name):
        r = self._do("SELECT password FROM syslogins WHERE name = ?", (name,))
        if not r:
            raise SqlError(15151, "Cannot alter the login '%s', because it does not exist or you do not have permission." % name)
        if old is not None and (r[0][0] or "") != old:
            raise SqlError(15211, "Old (current) password incorrect for user. The password was not changed.")
        self._do("UPDATE syslogins SET password = ? WHERE name = ?", (new or "", name))

    def adduser(self, db, login, name, role):
        if login.lower() != "admin" and not self._do("SELECT 1 FROM syslogins WHERE name = ?", (login,)):
            raise SqlError(15007, "'%s' is not a valid login or you do not have permission." % login)
        self._do("INSERT INTO sysusers VALUES (?, ?, ?, ?)", (db, login, name or login, role))


# ---------------------------------------------------------------- the session engine

class Result:
    """Events of one request for the TDS layer."""

    def __init__(self):
        self.events = []   # ("rows", cols, rows) / ("done", count) / ("tran", kind, old, new) / ("db", new, old) / ("ret", n)

    def add(self, *e):
        self.events.append(e)


class Session:
    def __init__(self, server, login="admin", dbname="master", host="", app="", conn=None):
        self.server = server
        self.login = login
        self.host = host
        self.app = app
        self.dbname = None
        self.conn = None
        self.trancount = 0
        self.tran_id = 0
        self.identity = None
        self.scope_identity = None
        self.rowcount = 0
        self.error = 0
        self.ctx = Ctx()
        self.modules = {}
        self.identity_tables = set()
        self.schema_ver = None
        self.out = None
        self.initial_db = dbname
        if conn is not None:
            self.conn = conn
            self.dbname = dbname
            register_builtins(conn, self)
            conn.execute("PRAGMA foreign_keys = ON")
            self.load_schema()
        else:
            self.use(dbname, create=True)

    # -- connection
    def use(self, dbname, create=False):
        path = self.server.db_path(dbname)
        if not os.path.exists(path):
            if not create:
                raise SqlError(911, "Database '%s' does not exist. Make sure that the name is entered correctly." % dbname)
            self.server.create_db(path)
        if self.conn is not None:
            self.close()
        self.conn = open_db(path, self)
        self.path = path
        self.ino = _ino(path)
        self.dbname = dbname
        self.schema_ver = None
        self.load_schema()

    def check_file(self):
        """Reopens the database when its file was replaced (the program restores backups by copying)."""
        path = getattr(self, "path", None)
        if path is None:
            return
        ino = _ino(path)
        if ino is not None and ino != self.ino:
            self.trancount = 0
            self.use(self.dbname)

    def close(self):
        if self.conn is not None:
            try:
                if self.conn.in_transaction:
                    self.conn.execute("ROLLBACK")
                self.conn.close()
            except sqlite3.Error:
                pass
            self.conn = None
            self.trancount = 0

    def load_schema(self):
        c = self.conn
        ver = c.execute("PRAGMA schema_version").fetchone()[0]
        if ver == self.schema_ver:
            return
        self.schema_ver = ver
        self.ctx.text_cols = set()
        self.identity_tables = set()
        tables = c.execute("SELECT name, sql FROM sqlite_master WHERE type = 'table'").fetchall()
        for name, sql in tables:
            if sql and "AUTOINCREMENT" in sql.upper():
                self.identity_tables.add(name.upper())
            for row in c.execute("PRAGMA table_info(%s)" % qi(name)).fetchall():
                ti = type_info(row[2])
                if ti and ti[0] == "str":
                    self.ctx.text_cols.add(row[1].upper())
        self.modules = {}
        self.ctx.udf_types = {}
        if any(n == "__tsql_modules" for n, s in tables):
            for name, text in c.execute("SELECT name, text FROM __tsql_modules").fetchall():
                try:
                    self.register(parse_module(text))
                except SqlError:
                    pass

    def register(self, mod):
        self.modules[mod.name.upper()] = mod
        if mod.kind == "FUNCTION":
            self.ctx.udf_types[mod.name.upper()] = mod.returns
            self.conn.create_function(mod.name, -1, lambda *a, m=mod: self.call_function(m, a))

    def object_id(self, name, typ=None):
        if name is None:
            return None
        n = str(name).split(".")[-1].strip("[]")
        if n.upper() in self.modules:
            return abs(hash(n.upper())) % 2000000000
        r = self.conn.execute("SELECT rowid FROM sqlite_master WHERE name = ? COLLATE NOCASE", (n,)).fetchone()
        return r[0] if r else None

    def ident_current(self, t):
        r = self.conn.execute("SELECT seq FROM sqlite_sequence WHERE name = ? COLLATE NOCASE", (str(t).split(".")[-1],)).fetchone()
        return r[0] if r else None

    # -- requests
    def reset(self):
        """Connection reset of a pooled connection: roll back, options back to defaults."""
        if self.conn.in_transaction:
            self.conn.execute("ROLLBACK")
        self.trancount = 0
        self.ctx.concat_null = True
        self.ctx.dmy = False
        if self.dbname != self.initial_db and self.initial_db:
            self.use(self.initial_db)

    def batch(self, text, params=None, ptypes=None, rpc=False):
        """Runs a T-SQL batch; returns a Result. params: dict lower name -> value."""
        res = Result()
        self.out = res
        self.scope_identity = None
        scope = {"vars": {}, "types": {}, "rpc": rpc}
        if params:
            scope["vars"].update(params)
            scope["types"].update(ptypes or {})
        try:
            self.check_file()
            self.load_schema()
            stmts = Parser(tokenize(text)).statements()
            self.run(stmts, scope)
        except Return:
            pass
        except SqlError as e:
            self.fail(e, res)
        except sqlite3.Error as e:
            self.fail(map_error(e, self), res)
        except (Break, Continue):
            self.fail(SqlError(135, "Cannot use a BREAK statement outside the scope of a WHILE statement.", 15), res)
        except Exception as e:
            traceback.print_exc()
            self.fail(SqlError(50000, "Internal error of the SQL Server stand-in: %r" % e), res)
        return res

    def fail(self, e, res):
        # a failed statement rolls back the SQLite work of an open transaction at once so that no
        # write lock outlives it (the error log is written on another connection); the T-SQL
        # transaction stays open until the client's ROLLBACK or the connection reset.
        if self.conn is not None and self.conn.in_transaction and e.number not in (3902, 3903):
            try:
                self.conn.execute("ROLLBACK")
            except sqlite3.Error:
                pass
        self.error = e.number
        res.add("error", e)

    def exec_rpc(self, name, params):
        """RPC call of a procedure by name: params list of (name or None, value, type)."""
        res = Result()
        self.out = res
        self.scope_identity = None
        try:
            self.check_file()
            self.load_schema()
            rv = self.call_proc(name, [(p[0], p[1]) for p in params], {"vars": {}, "types": {}})
            res.add("ret", rv or 0)
        except SqlError as e:
            self.fail(e, res)
        except sqlite3.Error as e:
            self.fail(map_error(e, self), res)
        except Exception as e:
            traceback.print_exc()
            self.fail(SqlError(50000, "Internal error of the SQL Server stand-in: %r" % e), res)
        return res

    # -- interpreter
    def run(self, stmts, scope):
        for s in stmts:
            self.stmt(s, scope)

    def sysvars(self):
        return {"sys_identity": self.identity, "sys_scope_identity": self.scope_identity,
                "sys_rowcount": self.rowcount, "sys_trancount": self.trancount, "sys_error": self.error,
                "sys_spid": 51, "sys_version": "Microsoft SQL Server 2019 (stand-in on SQLite)",
                "sys_servername": "BEYAN", "sys_fetch_status": -1, "sys_language": "us_english"}

    def binds(self, scope):
        b = self.sysvars()
        for k, v in scope["vars"].items():
            b["v_" + k] = v
        return b

    def tr(self, toks, scope):
        self.ctx.var_types = scope["types"]
        return Translator(self.ctx).plus(toks)

    def sql(self, sql, scope, toks=None):
        try:
            cur = self.conn.execute(sql, self.binds(scope))
            return cur
        except sqlite3.Error as e:
            raise map_error(e, self, sql)

    def value(self, toks, scope):
        """Value of a T-SQL expression."""
        if not toks:
            return None
        if len(toks) == 1 and toks[0].k == "var" and not toks[0].t.startswith("@@"):
            return self.var(toks[0], scope)
        r = self.sql("SELECT " + self.tr(toks, scope), scope).fetchone()
        return r[0] if r else None

    def var(self, t, scope):
        n = t.t[1:].lower()
        if n not in scope["vars"]:
            raise SqlError(137, 'Must declare the scalar variable "%s".' % t.t, 15)
        return scope["vars"][n]

    def cond(self, toks, scope):
        r = self.sql("SELECT CASE WHEN %s THEN 1 ELSE 0 END" % self.tr(toks, scope), scope).fetchone()
        return bool(r and r[0])

    def done(self, count=None, scope=None):
        self.out.add("done", count)

    def stmt(self, s, scope):
        k = s.kind
        toks = s.toks
        if k == "block":
            return self.run(s.body, scope)
        if k == "if":
            if self.cond(toks, scope):
                self.stmt(s.body, scope)
            elif s.els is not None:
                self.stmt(s.els, scope)
            return
        if k == "while":
            n = 0
            while self.cond(toks, scope):
                n += 1
                if n > 1000000:
                    raise SqlError(50000, "WHILE loop limit reached.")
                try:
                    self.stmt(s.body, scope)
                except Break:
                    break
                except Continue:
                    continue
            return
        if k == "try":
            try:
                self.run(s.body, scope)
            except SqlError as e:
                self.error = e.number
                scope["vars"]["__error"] = e
                self.run(s.catch, scope)
            return
        if k == "break":
            raise Break()
        if k == "continue":
            raise Continue()
        if k == "return":
            raise Return(self.value(toks[1:], scope) if len(toks) > 1 else None)
        if k == "begintran":
            return self.begin()
        if k == "commit":
            return self.commit()
        if k == "rollback":
            return self.rollback(toks)
        if k == "save":
            return self.done()
        if k == "declare":
            return self.declare(toks, scope)
        if k == "set":
            return self.set(toks, scope)
        if k == "use":
            old = self.dbname
            self.use("".join(unq(t) if is_name(t) else t.t for t in toks[1:]), create=True)
            self.out.add("db", self.dbname, old)
            return self.done()
        if k == "print":
            return
        if k == "raiserror":
            a = _args(toks[2:-1]) if len(toks) > 2 and toks[1].t == "(" else _args(toks[1:])
            msg = self.value(a[0], scope) if a else ""
            sev = int(self.value(a[1], scope) or 16) if len(a) > 1 else 16
            num = 50000
            if isinstance(msg, int):
                num, msg = msg, "Error %d" % msg
            if len(a) > 3:
                try:
                    msg = str(msg).replace("%d", "%s").replace("%i", "%s") % tuple(self.value(x, scope) for x in a[3:])
                except TypeError:
                    pass
            if sev >= 11:
                raise SqlError(num, str(msg), sev)
            return
        if k in ("exec", "execute"):
            return self.exec_(toks[1:], scope)
        if k == "select" or k == "with":
            return self.select(toks, scope)
        if k in ("insert", "update", "delete", "merge"):
            return self.dml(toks, scope)
        if k == "truncate":
            return self.dml([Tok("ident", "DELETE"), Tok("ident", "FROM")] + toks[2:], scope)
        if k == "create":
            return self.create(toks, scope)
        if k == "alter":
            return self.alter(toks, scope)
        if k == "drop":
            return self.drop(toks, scope)
        if k == "module":
            return self.module(s, scope)
        if k in ("grant", "deny", "revoke", "checkpoint", "dbcc", "waitfor", "deallocate", "close", "open", "fetch"):
            return self.done()
        if k == "bare" or k:
            # a procedure called without EXEC (first statement of a batch)
            if toks and is_name(toks[0]):
                return self.exec_(toks, scope)
        raise SqlError(102, "Incorrect syntax near '%s'." % (toks[0].t if toks else ""), 15)

    # -- transactions
    def begin(self):
        if self.trancount == 0:
            if self.conn.in_transaction:
                self.conn.execute("ROLLBACK")
            self.tran_id += 1
            self.out.add("tran", 8, None, self.tran_id)
        self.trancount += 1
        self.done()

    def write(self):
        """Starts the SQLite transaction of an open T-SQL transaction before its first write, so
        that reads hold no lock between statements (as READ COMMITTED does)."""
        if self.trancount and not self.conn.in_transaction:
            self.conn.execute("BEGIN")

    def commit(self):
        if self.trancount == 0:
            raise SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.")
        self.trancount -= 1
        if self.trancount == 0:
            try:
                if self.conn.in_transaction:
                    self.conn.execute("COMMIT")
            except sqlite3.Error as e:
                self.trancount = 1
                raise map_error(e, self)
            self.out.add("tran", 9, self.tran_id, None)
        self.done()

    def rollback(self, toks):
        if self.trancount == 0:
            raise SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.")
        if self.conn.in_transaction:
            self.conn.execute("ROLLBACK")
        self.trancount = 0
        self.out.add("tran", 10, self.tran_id, None)
        self.done()

    # -- variables and options
    def declare(self, toks, scope):
        for a in _args(toks[1:]):
            if not a or a[0].k != "var":
                continue
            name = a[0].t[1:].lower()
            rest = a[1:]
            if rest and rest[0].k == "ident" and rest[0].u == "AS":
                rest = rest[1:]
            k = [x for x, t in enumerate(rest) if t.t == "="]
            typ = join(rest[:k[0]] if k else rest)
            ti = type_info(typ)
            scope["types"][name] = ti
            scope["vars"][name] = None
            if k:
                scope["vars"][name] = coerce(self.value(rest[k[0] + 1:], scope), ti, self.ctx.dmy)

    def set(self, toks, scope):
        if len(toks) > 1 and toks[1].k == "var":
            name = toks[1].t[1:].lower()
            if name not in scope["vars"]:
                raise SqlError(137, 'Must declare the scalar variable "%s".' % toks[1].t, 15)
            op = toks[2].t if len(toks) > 2 else "="
            rhs = toks[3:]
            if op in ("+", "-", "*", "/") and len(toks) > 3 and toks[3].t == "=":
                rhs = [toks[1], Tok("op", op), Tok("punct", "(")] + toks[4:] + [Tok("punct", ")")]
            v = self.value(rhs, scope)
            scope["vars"][name] = coerce(v, scope["types"].get(name), self.ctx.dmy)
            return
        words = [t.u for t in toks[1:] if t.k == "ident"]
        if words and words[0] == "CONCAT_NULL_YIELDS_NULL":
            self.ctx.concat_null = words[-1] != "OFF"
        elif words and words[0] == "DATEFORMAT":
            self.ctx.dmy = words[-1].lower() in ("dmy", "dym") or (toks[-1].k == "str" and strval(toks[-1]).lower().startswith("d"))
        elif words and words[0] == "LANGUAGE":
            pass
        elif words and words[0] == "TRANSACTION":
            pass
        self.done()

    # -- SELECT
    def select(self, toks, scope):
        # SELECT @a = expr, ... FROM ...: assignment, no result set
        i = 1
        while i < len(toks) and toks[i].k == "ident" and toks[i].u in ("DISTINCT", "ALL"):
            i += 1
        if toks[0].u == "SELECT" and i + 1 < len(toks) and toks[i].k == "var" and toks[i + 1].t == "=" and \
                not toks[i].t.startswith("@@"):
            return self.select_assign(toks, scope, i)
        items = select_items(toks)
        # SELECT INTO #t / INTO t
        sql = self.tr(toks, scope)
        types = decltypes(self.conn, sql)
        cur = self.sql(sql, scope)
        desc = cur.description or []
        rows = cur.fetchall()
        cols = []
        for n, d in enumerate(desc):
            it = items[n] if items is not None and n < len(items) else None
            decl = types[n] if types and n < len(types) else None
            name = d[0]
            hint = None
            if it is not None:
                hint = item_type(it, self)
                if not it["alias"] and not it["column"]:
                    name = ""
            elif decl is None and re.search(r"[()'*+|]", name or ""):
                name = ""
            ti = type_info(hint) if hint else (type_info(decl) if decl else None)
            if decl and (decl.upper() == "INTEGER") and hint is None:
                ti = ("int", 4, 0)
            if ti is None:
                ti = value_type([r[n] for r in rows])
            cols.append((name, ti))
        self.rowcount = len(rows)
        self.out.add("rows", cols, rows)
        self.done(len(rows))

    def select_assign(self, toks, scope, i):
        items = _args(toks[i:self._from_index(toks, i)])
        rest = toks[self._from_index(toks, i):]
        names = []
        exprs = []
        for it in items:
            names.append(it[0].t[1:].lower())
            exprs.append(it[2:])
        sel = [Tok("ident", "SELECT")]
        for k, e in enumerate(exprs):
            if k:
                sel.append(Tok("punct", ","))
            sel.extend(e)
        cur = self.sql(self.tr(sel + rest, scope), scope)
        rows = cur.fetchall()
        for r in rows[-1:]:
            for n, v in zip(names, r):
                if n not in scope["vars"]:
                    raise SqlError(137, 'Must declare the scalar variable "@%s".' % n, 15)
                scope["vars"][n] = coerce(v, scope["types"].get(n), self.ctx.dmy)
        self.rowcount = len(rows)

    @staticmethod
    def _from_index(toks, start):
        d = 0
        for j in range(start, len(toks)):
            t = toks[j]
            if t.t == "(":
                d += 1
            elif t.t == ")":
                d -= 1
            elif d == 0 and t.k == "ident" and t.u in ("FROM", "WHERE", "GROUP", "ORDER", "UNION", "HAVING"):
                return j
        return len(toks)

    # -- INSERT / UPDATE / DELETE
    def dml(self, toks, scope):
        verb = toks[0].u
        table = None
        if verb == "INSERT":
            j = 1
            if j < len(toks) and toks[j].u == "INTO":
                j += 1
            table = dml_table(toks, j)
            # INSERT ... EXEC proc
            for x in range(j, len(toks)):
                if toks[x].k == "ident" and toks[x].u in ("EXEC", "EXECUTE"):
                    raise SqlError(50000, "INSERT ... EXEC is not supported by this server.")
        elif verb == "UPDATE":
            toks = fix_update_from(toks)
        elif verb == "DELETE":
            toks = fix_delete_from(toks)
        sql = self.tr(toks, scope)
        self.write()
        cur = self.sql(sql, scope)
        n = cur.rowcount
        if verb == "INSERT" and table is not None and table.upper() in self.identity_tables and n > 0:
            self.identity = cur.lastrowid
            self.scope_identity = cur.lastrowid
        self.rowcount = n
        self.done(n)

    # -- EXEC
    def exec_(self, toks, scope):
        if not toks:
            raise SqlError(102, "Incorrect syntax near 'EXEC'.", 15)
        ret_var = None
        if len(toks) > 2 and toks[0].k == "var" and toks[1].t == "=":
            ret_var = toks[0].t[1:].lower()
            toks = toks[2:]
        if toks[0].t == "(":
            # EXEC ('sql')
            e = _close(toks, 0)
            text = self.value(toks[1:e], scope)
            inner = {"vars": {}, "types": {}}
            self.run(Parser(tokenize(text or "")).statements(), inner)
            return
        j = 0
        name = unq(toks[j])
        while j + 2 < len(toks) and toks[j + 1].t == ".":
            j += 2
            name = unq(toks[j])
        if j + 2 < len(toks) and toks[j + 1].t == "." and toks[j + 2].t == ".":
            j += 3
            name = unq(toks[j])
        args = []
        outs = []
        for a in _args(toks[j + 1:]):
            if not a:
                continue
            out = a[-1].k == "ident" and a[-1].u in ("OUTPUT", "OUT")
            if out:
                a = a[:-1]
            pname = None
            if len(a) > 2 and a[0].k == "var" and a[1].t == "=":
                pname = a[0].t[1:].lower()
                a = a[2:]
            if len(a) == 1 and a[0].k == "ident" and a[0].u == "DEFAULT":
                v = "__default"
            elif len(a) == 1 and a[0].k == "ident" and a[0].u not in ("NULL",):
                v = a[0].t      # bare word as a string
            else:
                v = self.value(a, scope)
            args.append((pname, v))
            outs.append(a[0].t[1:].lower() if out and a and a[0].k == "var" else None)
        rv = self.call_proc(name, args, scope, outs)
        if ret_var:
            scope["vars"][ret_var] = rv

    def call_proc(self, name, args, scope, outs=None):
        u = name.upper()
        if u == "SP_EXECUTESQL":
            text = args[0][1] if args else ""
            inner = {"vars": {}, "types": {}}
            if len(args) > 1:
                decl = args[1][1] or ""
                pos = [a for a in _args(sig(tokenize(decl)))]
                names = []
                for p in pos:
                    if p and p[0].k == "var":
                        n = p[0].t[1:].lower()
                        names.append(n)
                        rest = [t for t in p[1:] if not (t.k == "ident" and t.u in ("OUTPUT", "OUT"))]
                        inner["types"][n] = type_info(join(rest))
                        inner["vars"][n] = None
                k = 0
                for pn, v in args[2:]:
                    if pn is None:
                        pn = names[k] if k < len(names) else None
                        k += 1
                    if pn is not None:
                        inner["vars"][pn] = v
            self.run(Parser(tokenize(text or "")).statements(), inner)
            return 0
        if u == "SP_ADDLOGIN":
            a = [v for _, v in args]
            self.server.logins.add(a[0], a[1] if len(a) > 1 else None, a[2] if len(a) > 2 else None)
            return 0
        if u == "SP_PASSWORD":
            a = [v for _, v in args] + [None, None, None]
            self.server.logins.password(a[0], a[1], a[2] or self.login)
            return 0
        if u in ("SP_ADDUSER", "SP_GRANTDBACCESS"):
            a = [v for _, v in args] + [None, None, None]
            self.server.logins.adduser(self.dbname, a[0], a[1], a[2])
            return 0
        if u in ("SP_ADDROLEMEMBER", "SP_ADDROLE", "SP_DROPUSER", "SP_DROPLOGIN", "SP_DEFAULTDB"):
            if u == "SP_DROPLOGIN":
                self.server.logins._do("DELETE FROM syslogins WHERE name = ?", (args[0][1],))
            return 0
        mod = self.modules.get(u)
        if mod is None or mod.kind != "PROCEDURE":
            raise SqlError(2812, "Could not find stored procedure '%s'." % name)
        inner = {"vars": {}, "types": {}}
        pos = 0
        given = {}
        for pn, v in args:
            if pn is None:
                if pos < len(mod.params):
                    given[mod.params[pos][0]] = v
                pos += 1
            else:
                given[pn] = v
        for pn, typ, dflt, out in mod.params:
            ti = type_info(typ)
            inner["types"][pn] = ti
            if pn in given and given[pn] != "__default":
                inner["vars"][pn] = coerce(given[pn], ti, self.ctx.dmy)
            elif dflt is not None:
                inner["vars"][pn] = coerce(self.value(dflt, inner), ti, self.ctx.dmy)
            else:
                raise SqlError(201, "Procedure or function '%s' expects parameter '@%s', which was not supplied." % (mod.name, pn))
        rv = 0
        try:
            self.run(mod.body, inner)
        except Return as r:
            rv = r.value or 0
        if outs:
            for (pn, typ, dflt, out), o in zip(mod.params, outs):
                if o:
                    scope["vars"][o] = inner["vars"].get(pn)
        return rv

    def call_function(self, mod, a):
        inner = {"vars": {}, "types": {}}
        for k, (pn, typ, dflt, out) in enumerate(mod.params):
            ti = type_info(typ)
            inner["types"][pn] = ti
            inner["vars"][pn] = coerce(a[k], ti) if k < len(a) else None
        saved = self.out
        self.out = Result()
        try:
            self.run(mod.body, inner)
            v = None
        except Return as r:
            v = r.value
        finally:
            self.out = saved
        return coerce(v, type_info(mod.returns))

    # -- DDL
    def create(self, toks, scope):
        self.write()
        w = toks[1].u if len(toks) > 1 else ""
        if w == "TABLE":
            sql = create_table(toks, self)
            self.sql(sql, scope)
        elif w in ("UNIQUE", "INDEX", "NONCLUSTERED", "CLUSTERED"):
            t2 = [t for t in toks if not (t.k == "ident" and t.u in ("CLUSTERED", "NONCLUSTERED"))]
            k = [x for x, t in enumerate(t2) if t.k == "ident" and t.u in ("WITH", "ON") and x > 3 and t2[x - 1].t == ")"]
            if k:
                t2 = t2[:k[0]]
            self.sql(self.tr(t2, scope), scope)
        elif w in ("DATABASE", "LOGIN", "USER", "ROLE", "SCHEMA", "STATISTICS", "TYPE"):
            if w == "LOGIN":
                name = unq(toks[2])
                pw = next((strval(t) for t in toks if t.k == "str"), "")
                self.server.logins.add(name, pw, None)
            elif w == "DATABASE":
                self.server.create_db(self.server.db_path(unq(toks[2])))
        else:
            raise SqlError(102, "Incorrect syntax near '%s'." % w, 15)
        self.load_schema()
        self.done()

    def alter(self, toks, scope):
        self.write()
        if len(toks) < 3 or toks[1].u != "TABLE":
            self.done()   # ALTER DATABASE / LOGIN / ...: nothing to keep
            return
        alter_table(toks, self)
        self.load_schema()
        self.done()

    def drop(self, toks, scope):
        self.write()
        w = toks[1].u
        i = 2
        if_exists = False
        if i + 1 < len(toks) and toks[i].u == "IF" and toks[i + 1].u == "EXISTS":
            if_exists = True
            i += 2
        names = []
        for a in _args(toks[i:]):
            names.append(unq(a[-1]))
        for n in names:
            if w in ("FUNCTION", "PROCEDURE", "PROC"):
                if n.upper() not in self.modules:
                    if if_exists:
                        continue
                    raise SqlError(3701, "Cannot drop the %s '%s', because it does not exist or you do not have permission." % (w.lower(), n))
                self.sql("DELETE FROM __tsql_modules WHERE name = @v_n", {"vars": {"n": n}})
                self.modules.pop(n.upper(), None)
            elif w in ("TABLE", "VIEW", "INDEX", "TRIGGER"):
                if w == "INDEX" and "." in join(toks[i:]):
                    n = unq(a[-1])
                try:
                    self.conn.execute("DROP %s %s%s" % (w, "IF EXISTS " if if_exists else "", qi(n)))
                except sqlite3.Error as e:
                    raise map_error(e, self)
            elif w == "LOGIN":
                self.server.logins._do("DELETE FROM syslogins WHERE name = ?", (n,))
        self.schema_ver = None
        self.load_schema()
        self.done()

    def module(self, s, scope):
        self.write()
        toks = s.toks
        what = s.what
        text = join_sp(toks)
        if what in ("FUNCTION", "PROCEDURE", "PROC"):
            mod = parse_module(text)
            self.sql("CREATE TABLE IF NOT EXISTS __tsql_modules (name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, text TEXT)", scope)
            alter = toks[0].u == "ALTER" or (len(toks) > 2 and toks[1].u == "OR")
            if mod.name.upper() in self.modules and not alter:
                raise SqlError(2714, "There is already an object named '%s' in the database." % mod.name)
            self.conn.execute("INSERT OR REPLACE INTO __tsql_modules VALUES (?, ?, ?)", (mod.name, mod.kind, text))
            self.register(mod)
        elif what == "VIEW":
            k = [x for x, t in enumerate(toks) if t.k == "ident" and t.u == "AS"][0]
            name = unq(toks[k - 1])
            self.sql("CREATE VIEW %s AS %s" % (qi(name), self.tr(toks[k + 1:], scope)), scope)
        elif what == "TRIGGER":
            create_trigger(toks, self, scope)
        self.schema_ver = None
        self.load_schema()
        self.done()


def dml_table(toks, j):
    """Table name at toks[j] (skipping dbo.)."""
    if j >= len(toks):
        return None
    name = unq(toks[j])
    while j + 2 < len(toks) and toks[j + 1].t == ".":
        j += 2
        name = unq(toks[j])
    return name


def fix_update_from(toks):
    """UPDATE t SET ... FROM t [a] JOIN x ON c [WHERE w] -> UPDATE t SET ... FROM x WHERE c AND w."""
    d = 0
    fr = None
    for j, t in enumerate(toks):
        if t.t == "(":
            d += 1
        elif t.t == ")":
            d -= 1
        elif d == 0 and t.k == "ident" and t.u == "FROM":
            fr = j
            break
    if fr is None:
        return toks
    target = dml_table(toks, 1).upper()
    j = fr + 1
    first = dml_table(toks, j)
    k = j
    while k + 2 < len(toks) and toks[k + 1].t == ".":
        k += 2
    alias = None
    nxt = k + 1
    if nxt < len(toks) and toks[nxt].k == "ident" and toks[nxt].u == "AS":
        nxt += 1
    if nxt < len(toks) and is_name(toks[nxt]) and toks[nxt].u not in ("INNER", "JOIN", "LEFT", "WHERE", "CROSS"):
        alias = unq(toks[nxt]).upper()
        nxt += 1
    if first is None or (first.upper() != target and alias != target):
        return toks
    # rest: [INNER] JOIN src ON cond [WHERE ...]
    rest = toks[nxt:]
    while rest and rest[0].k == "ident" and rest[0].u in ("INNER",):
        rest = rest[1:]
    if not rest or rest[0].u != "JOIN":
        if not rest or rest[0].u == "WHERE":
            return toks[:fr] + rest
        return toks
    rest = rest[1:]
    d = 0
    on = wh = None
    for x, t in enumerate(rest):
        if t.t == "(":
            d += 1
        elif t.t == ")":
            d -= 1
        elif d == 0 and t.k == "ident" and t.u == "ON" and on is None:
            on = x
        elif d == 0 and t.k == "ident" and t.u == "WHERE":
            wh = x
    if on is None:
        return toks
    src = rest[:on]
    cond = rest[on + 1:wh] if wh is not None else rest[on + 1:]
    where = rest[wh + 1:] if wh is not None else []
    head = toks[:fr]
    out = head + [Tok("ident", "FROM")] + src + [Tok("ident", "WHERE"), Tok("punct", "(")] + cond + [Tok("punct", ")")]
    if where:
        out += [Tok("ident", "AND"), Tok("punct", "(")] + where + [Tok("punct", ")")]
    if alias and alias != target:
        out = [t if not (is_name(t) and unq(t).upper() == alias) else Tok("ident", first) for t in out]
    return out


def fix_delete_from(toks):
    """DELETE t FROM t WHERE ... / DELETE FROM t -> plain SQLite DELETE."""
    if len(toks) > 2 and toks[1].u != "FROM":
        d = 0
        for j, t in enumerate(toks):
            if d == 0 and t.k == "ident" and t.u == "FROM" and j > 1:
                return [toks[0]] + toks[j:]
    return toks


def select_items(toks):
    """Top-level select list items: dicts with alias/column flags and the expression tokens."""
    if not toks or toks[0].u != "SELECT":
        return None
    i = 1
    while i < len(toks) and toks[i].k == "ident" and toks[i].u in ("DISTINCT", "ALL"):
        i += 1
    if i < len(toks) and toks[i].k == "ident" and toks[i].u == "TOP":
        i += 1
        if toks[i].t == "(":
            i = _close(toks, i) + 1
        else:
            i += 1
        if i < len(toks) and toks[i].u == "PERCENT":
            i += 1
    end = Session._from_index(toks, i)
    for j in range(i, end):
        if toks[j].k == "ident" and toks[j].u == "INTO":
            end = j
            break
    items = []
    for a in _args(toks[i:end]):
        if not a:
            continue
        if any(t.t == "*" for t in a) and (len(a) == 1 or (len(a) == 3 and a[1].t == ".")):
            return None
        alias = False
        expr = a
        if len(a) >= 3 and a[-2].k == "ident" and a[-2].u == "AS":
            alias, expr = True, a[:-2]
        elif len(a) >= 2 and (is_name(a[-1]) or a[-1].k == "str") and a[-2].t not in (".",) and \
                (a[-2].k in ("ident", "qident", "str", "num") or a[-2].t == ")") and \
                not (a[-2].k == "ident" and a[-2].u in ("CASE", "WHEN", "THEN", "ELSE", "AND", "OR", "NOT", "IS", "NULL", "LIKE", "IN")) and \
                not (a[-1].k == "ident" and a[-1].u in ("END", "NULL")):
            alias, expr = True, a[:-1]
        elif len(a) >= 3 and is_name(a[0]) and a[1].t == "=" :
            alias, expr = True, a[2:]
        column = (len(expr) == 1 and is_name(expr[0])) or \
                 (len(expr) == 3 and is_name(expr[0]) and expr[1].t == "." and is_name(expr[2])) or \
                 (len(expr) == 5 and expr[1].t == "." and expr[3].t == ".")
        items.append({"alias": alias, "column": column, "expr": expr})
    return items


def item_type(it, sess):
    """Declared type text of a select item when it is a typed expression."""
    e = it["expr"]
    if not e or it["column"]:
        return None
    u = e[0].u if e[0].k in ("ident",) else (unq(e[0]).upper() if e[0].k == "qident" else "")
    if u == "DBO" and len(e) > 2 and e[1].t == ".":
        e = e[2:]
        u = unq(e[0]).upper()
    if len(e) >= 3 and e[1].t == "(" and _close(e, 1) == len(e) - 1:
        if u == "SCOPE_IDENTITY" or u == "IDENT_CURRENT":
            return "numeric(38,0)"
        if u in ("COUNT",):
            return "int"
        if u == "COUNT_BIG":
            return "bigint"
        if u in ("CAST", "TRY_CAST"):
            inner = e[2:-1]
            k = [x for x, t in enumerate(inner) if t.k == "ident" and t.u == "AS"]
            if k:
                return join(inner[k[-1] + 1:])
        if u in ("CONVERT", "TRY_CONVERT"):
            a = _args(e[2:-1])
            if a:
                return join(a[0])
        if u in ("GETDATE", "GETUTCDATE", "DATEADD", "SYSDATETIME", "EOMONTH"):
            return "datetime"
        if u in ("DAY", "MONTH", "YEAR", "DATEDIFF", "DATEPART", "LEN", "CHARINDEX", "DATALENGTH"):
            return "int"
        if u in sess.ctx.udf_types:
            return sess.ctx.udf_types[u]
    if len(e) == 1 and e[0].k == "var":
        if e[0].t.lower() in ("@@identity",):
            return "numeric(38,0)"
        if e[0].t.lower() in ("@@rowcount", "@@trancount", "@@error", "@@spid"):
            return "int"
        ti = sess.ctx.var_types.get(e[0].t[1:].lower())
        if ti:
            return {"int": "int", "bigint": "bigint", "bit": "bit", "date": "datetime", "float": "float"}.get(ti[0]) or \
                   ("nvarchar(%s)" % (ti[1] if ti[1] > 0 else "max") if ti[0] == "str" else "decimal(%d,%d)" % (ti[1], ti[2]) if ti[0] == "dec" else None)
    if len(e) == 1 and e[0].k == "str":
        return "varchar(%d)" % max(len(strval(e[0])), 1)
    return None


def value_type(vals):
    """Type of an expression column from its values (only where nothing is declared)."""
    kinds = set(type(v) for v in vals if v is not None)
    if not kinds or kinds == {str}:
        mx = max([len(v) for v in vals if isinstance(v, str)] or [1])
        return ("str", 4000 if mx <= 4000 else -1, 0)
    if kinds <= {int}:
        if all(-2 ** 31 <= v < 2 ** 31 for v in vals if v is not None):
            return ("int", 4, 0)
        return ("bigint", 8, 0)
    if kinds <= {int, float}:
        return ("float", 8, 0)
    if kinds == {bytes}:
        return ("bin", -1, 0)
    return ("str", -1, 0)


# ---------------------------------------------------------------- CREATE/ALTER TABLE

def _references(d, j):
    """REFERENCES t [(cols)] [ON DELETE/UPDATE action] at token j: its SQLite text and the index after it."""
    rt = dml_table(d, j + 1)
    k = j + 2
    while k < len(d) and d[k].t == ".":
        k += 2
    sql = "REFERENCES " + qi(rt)
    if k < len(d) and d[k].t == "(":
        c = _close(d, k)
        sql += " (" + ", ".join(qi(x) for x in _col_name_list(d[k + 1:c])) + ")"
        k = c + 1
    while k + 2 < len(d) and d[k].u == "ON":
        n = 4 if d[k + 2].u in ("NO", "SET") else 3
        sql += " ON " + " ".join(x.u for x in d[k + 1:k + n])
        k += n
    return sql, k


def _col_name_list(toks):
    return [unq(a[0]) for a in _args(toks) if a]


def create_table(toks, sess):
    i = 2
    name = unq(toks[i])
    while i + 2 < len(toks) and toks[i + 1].t == ".":
        i += 2
        name = unq(toks[i])
    i += 1
    if toks[i].t != "(":
        raise SqlError(102, "Incorrect syntax near '%s'." % toks[i].t, 15)
    e = _close(toks, i)
    defs = _args(toks[i + 1:e])
    cols = []
    cons = []
    identity = None
    pk_cols = []
    tr = Translator(sess.ctx)
    for d in defs:
        if not d:
            continue
        w = d[0].u if d[0].k == "ident" else ""
        if w in ("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "INDEX"):
            cons.append(d)
            continue
        cols.append(d)
    out_cols = []
    for d in cols:
        cname = unq(d[0])
        j = 1
        # type
        tstart = j
        while j < len(d) and (d[j].k == "ident" and d[j].u not in ("IDENTITY", "NOT", "NULL", "DEFAULT", "PRIMARY", "UNIQUE",
                                                                    "CONSTRAINT", "REFERENCES", "CHECK", "COLLATE", "FOREIGN", "ROWGUIDCOL", "SPARSE")
                              or d[j].k == "qident"):
            j += 1
            if j < len(d) and d[j].t == "(":
                j = _close(d, j) + 1
        typ = join_sp(d[tstart:j]).replace(" (", "(") if j > tstart else "NVARCHAR(MAX)"
        typ = re.sub(r"(?i)\(\s*max\s*\)", "(-1)", typ.replace("[", "").replace("]", ""))
        ti = type_info(typ)
        parts = []
        is_ident = False
        notnull = False
        pk = False
        while j < len(d):
            t = d[j]
            u = t.u if t.k == "ident" else ""
            if u == "IDENTITY":
                is_ident = True
                j += 1
                if j < len(d) and d[j].t == "(":
                    j = _close(d, j) + 1
                continue
            if u == "NOT" and j + 1 < len(d) and d[j + 1].u == "NULL":
                notnull = True
                j += 2
                continue
            if u == "NULL":
                j += 1
                continue
            if u == "CONSTRAINT":
                j += 2
                continue
            if u == "DEFAULT":
                j += 1
                if d[j].t == "(":
                    k = _close(d, j)
                    expr = d[j + 1:k]
                    j = k + 1
                else:
                    k = j + 1
                    if d[j].t in ("-", "+"):
                        k = j + 2
                    elif k < len(d) and d[k].t == "(":
                        k = _close(d, k) + 1
                    expr = d[j:k]
                    j = k
                parts.append("DEFAULT (%s)" % tr.plus(expr))
                continue
            if u == "PRIMARY":
                pk = True
                j += 2
                while j < len(d) and d[j].k == "ident" and d[j].u in ("CLUSTERED", "NONCLUSTERED", "ASC", "DESC"):
                    j += 1
                continue
            if u == "UNIQUE":
                parts.append("UNIQUE")
                j += 1
                while j < len(d) and d[j].k == "ident" and d[j].u in ("CLUSTERED", "NONCLUSTERED"):
                    j += 1
                continue
            if u == "REFERENCES":
                ref, j = _references(d, j)
                parts.append(ref)
                continue
            if u == "CHECK":
                k = _close(d, j + 1)
                parts.append("CHECK (%s)" % tr.plus(d[j + 2:k]))
                j = k + 1
                continue
            if u == "COLLATE":
                j += 2
                continue
            j += 1
        if is_ident:
            out_cols.append("%s INTEGER PRIMARY KEY AUTOINCREMENT" % qi(cname))
            identity = cname
            continue
        s = "%s %s" % (qi(cname), typ.upper())
        if pk:
            s += " PRIMARY KEY"
            pk_cols = [cname]
        if notnull:
            s += " NOT NULL"
        if ti and ti[0] == "str":
            s += " COLLATE NOCASE"
            if ti[1] > 0:
                s += " CONSTRAINT %s CHECK (length(%s) <= %d)" % (qi("len8152_%s_%s" % (name, cname)), qi(cname), ti[1])
        if parts:
            s += " " + " ".join(parts)
        out_cols.append(s)
    out_cons = []
    for d in cons:
        c = constraint_sql(d, name, identity, sess)
        if c:
            out_cons.append(c)
    return "CREATE TABLE %s (\n%s\n)" % (qi(name), ",\n".join(out_cols + out_cons))


def constraint_sql(d, table, identity, sess):
    """A table constraint in SQLite form ('' when the identity column already is the key)."""
    j = 0
    cname = None
    if d[0].u == "CONSTRAINT":
        cname = unq(d[1])
        j = 2
    u = d[j].u
    head = "CONSTRAINT %s " % qi(cname) if cname else ""
    if u == "PRIMARY" or u == "UNIQUE":
        j += 2 if u == "PRIMARY" else 1
        while d[j].k == "ident" and d[j].u in ("CLUSTERED", "NONCLUSTERED"):
            j += 1
        k = _close(d, j)
        cols = _col_name_list(d[j + 1:k])
        if u == "PRIMARY" and identity and [c.upper() for c in cols] == [identity.upper()]:
            return ""
        return head + ("PRIMARY KEY" if u == "PRIMARY" else "UNIQUE") + " (" + ", ".join(qi(c) for c in cols) + ")"
    if u == "FOREIGN":
        j += 2
        k = _close(d, j)
        cols = _col_name_list(d[j + 1:k])
        ref, _ = _references(d, k + 1)
        return head + "FOREIGN KEY (" + ", ".join(qi(c) for c in cols) + ") " + ref
    if u == "CHECK":
        k = _close(d, j + 1)
        return head + "CHECK (" + Translator(sess.ctx).plus(d[j + 2:k]) + ")"
    if u == "INDEX":
        return ""
    raise SqlError(102, "Incorrect syntax near '%s'." % d[j].t, 15)


def alter_table(toks, sess):
    table = dml_table(toks, 2)
    i = 3
    while i < len(toks) and toks[i].t == ".":
        i += 2
    rest = toks[i:]
    while rest and rest[0].k == "ident" and rest[0].u in ("WITH", "CHECK", "NOCHECK") and not (
            rest[0].u == "CHECK" and len(rest) > 1 and rest[1].u == "CONSTRAINT"):
        rest = rest[1:]
    if not rest:
        return
    w = rest[0].u
    c = sess.conn
    if w in ("CHECK", "NOCHECK") or (w == "ENABLE" or w == "DISABLE"):
        return   # (NO)CHECK CONSTRAINT x / ENABLE TRIGGER: nothing to keep
    if w == "ADD":
        body = rest[1:]
        for d in _args(body):
            if not d:
                continue
            k0 = d[0].u if d[0].k == "ident" else ""
            if k0 == "CONSTRAINT" and len(d) > 2 and d[2].u == "DEFAULT":
                # CONSTRAINT DF DEFAULT (expr) FOR col
                f = [x for x, t in enumerate(d) if t.k == "ident" and t.u == "FOR"][-1]
                expr = d[3:f]
                if expr and expr[0].t == "(" and _close(expr, 0) == len(expr) - 1:
                    expr = expr[1:-1]
                set_default(sess, table, unq(d[f + 1]), Translator(sess.ctx).plus(expr))
                continue
            if k0 == "DEFAULT":
                f = [x for x, t in enumerate(d) if t.k == "ident" and t.u == "FOR"][-1]
                expr = d[1:f]
                if expr and expr[0].t == "(" and _close(expr, 0) == len(expr) - 1:
                    expr = expr[1:-1]
                set_default(sess, table, unq(d[f + 1]), Translator(sess.ctx).plus(expr))
                continue
            if k0 in ("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK"):
                j = 2 if k0 == "CONSTRAINT" else 0
                kind = d[j].u
                if kind in ("PRIMARY", "UNIQUE"):
                    identity = table_identity(sess, table)
                    sql = constraint_sql(d, table, identity, sess)
                    if not sql:
                        continue
                    k = j + (2 if kind == "PRIMARY" else 1)
                    while d[k].k == "ident" and d[k].u in ("CLUSTERED", "NONCLUSTERED"):
                        k += 1
                    cols = _col_name_list(d[k + 1:_close(d, k)])
                    iname = "uqc_" + (unq(d[1]) if k0 == "CONSTRAINT" else table + "_" + "_".join(cols))
                    try:
                        c.execute("CREATE UNIQUE INDEX %s ON %s (%s)" % (qi(iname), qi(table), ", ".join(qi(x) for x in cols)))
                    except sqlite3.Error as e:
                        raise map_error(e, sess)
                    continue
                add_constraint(sess, table, constraint_sql(d, table, None, sess))
                continue
            # ADD column
            col = create_table([Tok("ident", "CREATE"), Tok("ident", "TABLE"), Tok("ident", table), Tok("punct", "(")] + d + [Tok("punct", ")")], sess)
            coldef = col.split("\n")[1]
            try:
                c.execute("ALTER TABLE %s ADD COLUMN %s" % (qi(table), coldef))
            except sqlite3.Error as e:
                raise map_error(e, sess)
        return
    if w == "DROP":
        kind = rest[1].u if len(rest) > 1 else ""
        names = rest[2:] if kind in ("COLUMN", "CONSTRAINT") else rest[1:]
        if names and names[0].u == "IF":
            names = names[2:]
        for a in _args(names):
            if not a:
                continue
            n = unq(a[-1])
            try:
                if kind == "CONSTRAINT":
                    c.execute("DROP INDEX IF EXISTS %s" % qi("uqc_" + n))
                else:
                    c.execute("ALTER TABLE %s DROP COLUMN %s" % (qi(table), qi(n)))
            except sqlite3.Error as e:
                raise map_error(e, sess)
        return
    if w == "ALTER" and len(rest) > 2 and rest[1].u == "COLUMN":
        return
    raise SqlError(102, "Incorrect syntax near '%s'." % rest[0].t, 15)


def table_identity(sess, table):
    for row in sess.conn.execute("PRAGMA table_info(%s)" % qi(table)):
        if row[5] and row[2].upper() == "INTEGER":
            return row[1]
    return None


def _rewrite_table_sql(sess, table, fn):
    c = sess.conn
    r = c.execute("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = ? COLLATE NOCASE", (table,)).fetchone()
    if not r:
        raise SqlError(4902, "Cannot find the object \"%s\" because it does not exist or you do not have permissions." % table)
    new = fn(r[0])
    ver = c.execute("PRAGMA schema_version").fetchone()[0]
    c.execute("PRAGMA writable_schema = ON")
    try:
        c.execute("UPDATE sqlite_master SET sql = ? WHERE type = 'table' AND name = ? COLLATE NOCASE", (new, table))
        c.execute("PRAGMA schema_version = %d" % (ver + 1))
    finally:
        c.execute("PRAGMA writable_schema = OFF")
    # make this connection read the new schema
    c.execute("SELECT 1 FROM sqlite_master LIMIT 1").fetchall()


def add_constraint(sess, table, csql):
    def fn(sql):
        k = sql.rstrip().rfind(")")
        return sql[:k].rstrip() + ",\n" + csql + "\n)"
    _rewrite_table_sql(sess, table, fn)


def set_default(sess, table, col, expr):
    def fn(sql):
        lines = sql.split("\n")
        key = qi(col).upper() + " "
        for n, l in enumerate(lines):
            if l.upper().startswith(key):
                if l.endswith(","):
                    lines[n] = l[:-1] + " DEFAULT (" + expr + "),"
                else:
                    lines[n] = l + " DEFAULT (" + expr + ")"
                return "\n".join(lines)
        raise SqlError(1752, "Column '%s' in table '%s' is invalid for creating a default constraint." % (col, table))
    _rewrite_table_sql(sess, table, fn)


def create_trigger(toks, sess, scope):
    """CREATE TRIGGER n ON t AFTER|FOR INSERT, UPDATE, DELETE AS body -> SQLite row triggers."""
    i = 2
    name = dml_table(toks, i)
    while i + 2 < len(toks) and toks[i + 1].t == ".":
        i += 2
    i += 1
    if toks[i].u != "ON":
        raise SqlError(102, "Incorrect syntax near '%s'." % toks[i].t, 15)
    table = dml_table(toks, i + 1)
    i += 2
    while i < len(toks) and toks[i].t == ".":
        i += 2
    when = toks[i].u
    i += 1
    if when == "INSTEAD":
        i += 1
    events = []
    while toks[i].u != "AS":
        if toks[i].k == "ident":
            events.append(toks[i].u)
        i += 1
    body = Parser(toks[i + 1:]).statements()
    cols = [r[1] for r in sess.conn.execute("PRAGMA table_info(%s)" % qi(table))]
    sess.ctx.trigger = cols
    try:
        stmts = []

        def walk(ss):
            for s in ss:
                if s.kind == "block":
                    walk(s.body)
                elif s.kind in ("insert", "update", "delete"):
                    t = s.toks
                    if s.kind == "update":
                        t = fix_update_from(t)
                    stmts.append(sess.tr(t, scope))
                elif s.kind == "set" or s.kind == "print":
                    continue
                elif s.kind == "if" and join(s.toks).upper().startswith("UPDATE("):
                    walk([s.body])
                else:
                    raise SqlError(50000, "Trigger statement not supported by this server: %s" % join_sp(s.toks)[:40])
        walk(body)
    finally:
        sess.ctx.trigger = None
    for ev in events:
        if ev not in ("INSERT", "UPDATE", "DELETE"):
            continue
        tname = name if len(events) == 1 else "%s_%s" % (name, ev.lower())
        sql = "CREATE TRIGGER %s %s %s ON %s FOR EACH ROW BEGIN %s; END" % (
            qi(tname), "INSTEAD OF" if when == "INSTEAD" else "AFTER", ev, qi(table), "; ".join(stmts))
        try:
            sess.conn.execute(sql)
        except sqlite3.Error as e:
            raise map_error(e, sess, sql)


# ---------------------------------------------------------------- opening database files

def open_db(path, sess):
    c = sqlite3.connect(path, timeout=BUSY_MS / 1000, isolation_level=None, check_same_thread=False)
    register_builtins(c, sess)
    c.execute("PRAGMA foreign_keys = ON")
    c.execute("PRAGMA busy_timeout = %d" % BUSY_MS)
    if path != ":memory:":
        # a rollback journal keeps the whole database in its one file, which the program copies
        c.execute("PRAGMA journal_mode = DELETE").fetchall()
        c.execute("PRAGMA synchronous = NORMAL")
    return c


def _ino(path):
    try:
        st = os.stat(path)
        return (st.st_dev, st.st_ino)
    except OSError:
        return None
