# Stand-in for Microsoft SQL Server's T-SQL dialect: turns the T-SQL that Beyan sends into SQLite
# SQL (tokens, statement boundaries without ';', TOP, '+' on text, functions, date literals,
# CREATE TABLE with IDENTITY/DEFAULT/constraints). Used by server.py.
import re
import datetime

# ---------------------------------------------------------------- tokens

class Tok:
    __slots__ = ("k", "t", "u")

    def __init__(self, k, t):
        self.k = k          # ws, str, ident, qident, num, var, op, punct
        self.t = t
        self.u = t.upper() if k == "ident" else t

    def __repr__(self):
        return "%s:%s" % (self.k, self.t)


_tok_re = re.compile(r"""
 (?P<ws>\s+|--[^\n]*|/\*.*?\*/)
|(?P<nstr>[Nn]'(?:[^']|'')*')
|(?P<str>'(?:[^']|'')*')
|(?P<qident>\[(?:[^\]]|\]\])*\]|"(?:[^"]|"")*")
|(?P<var>@@?[A-Za-z0-9_#$@]+)
|(?P<num>(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)
|(?P<ident>[^\W\d][\w#$]*|\#+[\w#$]*)
|(?P<op><>|!=|>=|<=|!<|!>|\|\||[-+*/%=<>&|^~])
|(?P<punct>[(),;.])
""", re.X | re.S)


class SqlError(Exception):
    def __init__(self, number, msg, cls=16, state=1):
        Exception.__init__(self, msg)
        self.number = number
        self.msg = msg
        self.cls = cls
        self.state = state


def tokenize(sql):
    out = []
    pos = 0
    n = len(sql)
    while pos < n:
        m = _tok_re.match(sql, pos)
        if not m:
            raise SqlError(102, "Incorrect syntax near '%s'." % sql[pos:pos + 10])
        k = m.lastgroup
        t = m.group(k)
        if k == "nstr":
            k, t = "str", t[1:]
        out.append(Tok(k, t))
        pos = m.end()
    return out


def sig(toks):
    """Tokens without white space and comments."""
    return [t for t in toks if t.k != "ws"]


def unq(t):
    """Name of an identifier token without its quoting."""
    if t.k == "qident":
        if t.t[0] == "[":
            return t.t[1:-1].replace("]]", "]")
        return t.t[1:-1].replace('""', '"')
    return t.t


def strval(t):
    return t.t[1:-1].replace("''", "'")


def qs(s):
    return "'" + str(s).replace("'", "''") + "'"


def qi(s):
    return '"' + s.replace('"', '""') + '"'


def is_name(t):
    return t.k in ("ident", "qident")


def join(toks):
    return "".join(t.t for t in toks)


# ---------------------------------------------------------------- statements

STMT_KW = {"SELECT", "INSERT", "UPDATE", "DELETE", "BEGIN", "SET", "DECLARE", "IF", "RETURN",
           "EXEC", "EXECUTE", "PRINT", "COMMIT", "ROLLBACK", "WHILE", "RAISERROR", "DROP",
           "CREATE", "ALTER", "TRUNCATE", "USE", "BREAK", "CONTINUE", "SAVE", "WITH"}


class Stmt:
    def __init__(self, kind, toks, **kw):
        self.kind = kind
        self.toks = toks      # significant tokens of the statement
        self.__dict__.update(kw)

    def __repr__(self):
        return "<%s %s>" % (self.kind, join_sp(self.toks)[:60])


def join_sp(toks):
    out = []
    prev = None
    for t in toks:
        if prev is not None and not (t.t in (")", ",", ".", ";") or prev.t in ("(", ".")):
            out.append(" ")
        out.append(t.t)
        prev = t
    return "".join(out)


class Parser:
    def __init__(self, toks):
        self.t = sig(toks)
        self.i = 0

    def peek(self, off=0):
        j = self.i + off
        return self.t[j] if j < len(self.t) else None

    def peeku(self, off=0):
        t = self.peek(off)
        return t.u if t is not None and t.k == "ident" else None

    def statements(self, until_end=False):
        out = []
        while True:
            while self.peek() is not None and self.peek().t == ";":
                self.i += 1
            t = self.peek()
            if t is None:
                if until_end:
                    raise SqlError(102, "Incorrect syntax near the end of the batch: END expected.")
                return out
            if until_end and t.u == "END":
                self.i += 1
                return out
            out.append(self.statement())

    def statement(self):
        t = self.peek()
        u = t.u if t.k == "ident" else ""
        if u == "BEGIN":
            n = self.peeku(1)
            if n in ("TRAN", "TRANSACTION", "DISTRIBUTED"):
                toks = self.simple()
                return Stmt("begintran", toks)
            if n == "TRY":
                self.i += 2
                body = self.statements_until({"END"})
                # END TRY BEGIN CATCH ... END CATCH
                self.i += 2
                catch = []
                if self.peeku() == "BEGIN" and self.peeku(1) == "CATCH":
                    self.i += 2
                    catch = self.statements_until({"END"})
                    self.i += 2
                return Stmt("try", [], body=body, catch=catch)
            self.i += 1
            return Stmt("block", [], body=self.statements(until_end=True))
        if u in ("IF", "WHILE"):
            self.i += 1
            cond = self.until_stmt()
            body = self.statement()
            els = None
            if u == "IF":
                while self.peek() is not None and self.peek().t == ";":
                    self.i += 1
                if self.peeku() == "ELSE":
                    self.i += 1
                    els = self.statement()
            return Stmt(u.lower(), cond, body=body, els=els)
        if u == "CREATE" or u == "ALTER":
            j = 1
            if self.peeku(1) == "OR" and self.peeku(2) == "ALTER":
                j = 3
            n = self.peeku(j)
            if n in ("FUNCTION", "PROCEDURE", "PROC", "TRIGGER", "VIEW"):
                toks = self.t[self.i:]
                self.i = len(self.t)
                return Stmt("module", toks, what=n)
        return Stmt(u.lower() if u else "bare", self.simple())

    def statements_until(self, ends):
        out = []
        while True:
            while self.peek() is not None and self.peek().t == ";":
                self.i += 1
            if self.peek() is None or self.peeku() in ends:
                return out
            out.append(self.statement())

    def until_stmt(self):
        """Tokens of an IF/WHILE condition: up to the first statement keyword at depth 0."""
        start = self.i
        depth = 0
        while self.i < len(self.t):
            t = self.t[self.i]
            if t.t == "(":
                depth += 1
            elif t.t == ")":
                depth -= 1
            elif depth == 0 and t.k == "ident" and t.u in STMT_KW and self.i > start:
                break
            self.i += 1
        return self.t[start:self.i]

    def simple(self):
        start = self.i
        first = self.t[self.i].u if self.t[self.i].k == "ident" else ""
        self.i += 1
        depth = 0
        case = 0
        seen_values = False
        seen_set = False
        prev = self.t[start]
        while self.i < len(self.t):
            t = self.t[self.i]
            if t.t == "(":
                depth += 1
            elif t.t == ")":
                depth -= 1
            elif t.t == ";" and depth == 0:
                break
            elif t.k == "ident" and depth == 0:
                u = t.u
                if u == "CASE":
                    case += 1
                elif u == "END":
                    if case > 0:
                        case -= 1
                    else:
                        break
                elif u in ("ELSE",) and case == 0:
                    break
                elif u == "VALUES" or (u == "DEFAULT" and self.peeku(1) == "VALUES"):
                    seen_values = True
                elif u in STMT_KW and case == 0:
                    pu = prev.u if prev.k == "ident" else ""
                    cont = False
                    if pu in ("ON", "FOR") and u in ("DELETE", "UPDATE", "INSERT"):
                        cont = True
                    elif pu in ("UNION", "ALL", "EXCEPT", "INTERSECT", "EXISTS", "GRANT", "DENY", "REVOKE") or \
                            (prev.t == "," and u in ("INSERT", "UPDATE", "DELETE", "SELECT", "EXECUTE", "EXEC")):
                        cont = True
                    elif u == "SELECT" and first == "INSERT" and not seen_values:
                        cont = True
                    elif u == "SET" and first == "UPDATE" and not seen_set:
                        cont = True
                        seen_set = True
                    elif u == "SET" and pu in ("DELETE", "UPDATE"):
                        cont = True
                    elif u == "WITH" and first in ("SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER") :
                        cont = True
                    elif first == "ALTER" and u in ("DROP", "SET", "ALTER"):
                        cont = True
                    elif u in ("TRAN", "TRANSACTION"):
                        cont = True
                    elif first == "WITH" and u in ("SELECT", "INSERT", "UPDATE", "DELETE"):
                        cont = True
                        first = u
                    elif first in ("COMMIT", "ROLLBACK") and u == "WORK":
                        cont = True
                    if not cont:
                        break
            prev = t
            self.i += 1
        return self.t[start:self.i]


def split_go(script):
    """Splits a script at lines holding only GO."""
    parts = re.split(r"(?im)^[ \t]*GO[ \t]*(?:--[^\n]*)?$", script)
    return [p for p in parts if p.strip()]


# ---------------------------------------------------------------- dates

_mdy = re.compile(r"^(\d{1,2})/(\d{1,2})/(\d{4})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?\s*$")
_ymd = re.compile(r"^(\d{4})-(\d{1,2})-(\d{1,2})(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?\s*$")
_ymd8 = re.compile(r"^(\d{4})(\d{2})(\d{2})(?: (\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?)?$")


def _mk(y, mo, d, h, mi, s, f):
    try:
        us = int((f or "0").ljust(6, "0")[:6])
        return datetime.datetime(int(y), int(mo), int(d), int(h or 0), int(mi or 0), int(s or 0), us)
    except ValueError:
        return None


def parse_date(s, dmy=False, allow8=False):
    """A datetime from the text forms SQL Server accepts here, or None."""
    if isinstance(s, datetime.datetime):
        return s
    if not isinstance(s, str):
        return None
    m = _ymd.match(s)
    if m:
        return _mk(*m.groups())
    m = _mdy.match(s)
    if m:
        a, b, y, h, mi, sec, f = m.groups()
        if dmy:
            a, b = b, a
        return _mk(y, a, b, h, mi, sec, f)
    if allow8:
        m = _ymd8.match(s)
        if m:
            return _mk(*m.groups())
    return None


def fmt_date(d):
    return d.strftime("%Y-%m-%d %H:%M:%S.") + "%03d" % (d.microsecond // 1000)


def date_of(v):
    """Datetime of a stored value (ISO text, or a number of days since 1900-01-01)."""
    if v is None:
        return None
    if isinstance(v, (int, float)):
        return datetime.datetime(1900, 1, 1) + datetime.timedelta(days=v)
    return parse_date(str(v), allow8=True)


# ---------------------------------------------------------------- types

_type_re = re.compile(r"^\s*([A-Za-z_][A-Za-z0-9_ ]*?)\s*(?:\(\s*(max|-?\d+)\s*(?:,\s*(\d+)\s*)?\))?\s*$", re.I)


def type_info(decl):
    """(kind, size, scale) of a declared SQL Server type: kind int/bigint/bit/str/date/dec/float/bin."""
    if not decl:
        return None
    m = _type_re.match(decl)
    if not m:
        return None
    name = m.group(1).upper().strip()
    a, b = m.group(2), m.group(3)
    if name in ("INT", "INTEGER", "SMALLINT", "TINYINT"):
        return ("int", 4, 0)
    if name == "BIGINT":
        return ("bigint", 8, 0)
    if name == "BIT":
        return ("bit", 1, 0)
    if name in ("NVARCHAR", "VARCHAR", "NCHAR", "CHAR", "TEXT", "NTEXT", "SYSNAME", "UNIQUEIDENTIFIER",
                "XML", "CHARACTER VARYING", "NATIONAL CHARACTER VARYING"):
        if name == "SYSNAME":
            return ("str", 128, 0)
        if name == "UNIQUEIDENTIFIER":
            return ("str", 36, 0)
        if a is None:
            n = -1 if name in ("TEXT", "NTEXT", "XML") else (1 if name in ("CHAR", "NCHAR") else 30)
            return ("str", n, 0)
        if a.lower() == "max":
            return ("str", -1, 0)
        return ("str", int(a), 0)
    if name in ("DATETIME", "SMALLDATETIME", "DATE", "DATETIME2", "TIME", "DATETIMEOFFSET"):
        return ("date", 8, 0)
    if name in ("DECIMAL", "NUMERIC", "DEC"):
        return ("dec", int(a) if a else 18, int(b) if b else 0)
    if name in ("MONEY",):
        return ("dec", 19, 4)
    if name in ("SMALLMONEY",):
        return ("dec", 10, 4)
    if name in ("FLOAT", "REAL", "DOUBLE PRECISION"):
        return ("float", 8, 0)
    if name in ("VARBINARY", "BINARY", "IMAGE", "TIMESTAMP", "ROWVERSION"):
        return ("bin", -1 if (a is None or a.lower() == "max") else int(a), 0)
    return None


def coerce(v, ti, dmy=False):
    """A value converted to a declared type as an assignment would (for variables)."""
    if v is None or ti is None:
        return v
    k = ti[0]
    try:
        if k in ("int", "bigint"):
            if isinstance(v, str):
                v = v.strip()
                return int(float(v)) if v else 0
            return int(v)
        if k == "bit":
            if isinstance(v, str):
                return 1 if v.strip().lower() in ("1", "true") else 0
            return 1 if v else 0
        if k == "str":
            if isinstance(v, float) and v == int(v):
                v = int(v)
            s = v if isinstance(v, str) else str(v)
            return s[:ti[1]] if ti[1] > 0 else s
        if k == "date":
            d = parse_date(v, dmy, True) if isinstance(v, str) else date_of(v)
            if d is None:
                raise SqlError(241, "Conversion failed when converting date and/or time from character string.")
            return fmt_date(d)
        if k == "dec":
            return round(float(v), ti[2])
        if k == "float":
            return float(v)
    except (ValueError, TypeError):
        raise SqlError(245, "Conversion failed when converting the value '%s' to data type %s." % (v, k))
    return v


# ---------------------------------------------------------------- expression translation

DATEPARTS = {"year": "year", "yy": "year", "yyyy": "year", "quarter": "quarter", "qq": "quarter",
             "q": "quarter", "month": "month", "mm": "month", "m": "month", "dayofyear": "dayofyear",
             "dy": "dayofyear", "y": "dayofyear", "day": "day", "dd": "day", "d": "day", "week": "week",
             "wk": "week", "ww": "week", "weekday": "weekday", "dw": "weekday", "hour": "hour",
             "hh": "hour", "minute": "minute", "mi": "minute", "n": "minute", "second": "second",
             "ss": "second", "s": "second", "millisecond": "millisecond", "ms": "millisecond"}

# T-SQL function name -> SQLite function name
FUNC_MAP = {"ISNULL": "ifnull", "LEN": "tsql_len", "GETDATE": "getdate", "GETUTCDATE": "getutcdate",
            "SYSDATETIME": "getdate", "SUSER_SNAME": "suser_sname", "SUSER_NAME": "suser_sname",
            "USER_NAME": "suser_sname", "SUBSTRING": "substr", "CHARINDEX": "charindex",
            "LEFT": "tsql_left", "RIGHT": "tsql_right", "DAY": "tsql_day", "MONTH": "tsql_month",
            "YEAR": "tsql_year", "DATEADD": "dateadd", "DATEDIFF": "datediff", "DATEPART": "datepart",
            "DATENAME": "datepart", "NEWID": "newid", "SPACE": "space", "REPLICATE": "replicate",
            "CEILING": "ceiling", "FLOOR": "floor", "ISNUMERIC": "isnumeric", "DB_NAME": "db_name",
            "OBJECT_ID": "object_id", "DATALENGTH": "datalength", "STR": "tsql_str", "POWER": "power",
            "SQUARE": "square", "SQRT": "sqrt", "REVERSE": "reverse", "STUFF": "stuff",
            "PATINDEX": "patindex", "ASCII": "ascii", "CHAR": "char", "NCHAR": "char",
            "UNICODE": "unicode", "CONCAT": "concat", "LOWER": "lower", "UPPER": "upper",
            "EOMONTH": "eomonth", "SCOPE_IDENTITY": None, "IDENT_CURRENT": "ident_current",
            "SIGN": "sign", "LOG": "ln", "EXP": "exp", "PI": "pi", "RAND": "tsql_rand",
            "HOST_NAME": "host_name", "APP_NAME": "app_name", "ISDATE": "isdate"}

TEXT_FUNCS = {"LTRIM", "RTRIM", "UPPER", "LOWER", "SUBSTRING", "LEFT", "RIGHT", "REPLACE", "REPLICATE",
              "SPACE", "STR", "REVERSE", "STUFF", "CHAR", "NCHAR", "CONCAT", "SUSER_SNAME", "DB_NAME",
              "NEWID", "DATENAME", "HOST_NAME", "APP_NAME", "TRIM"}

KEYWORD_FUNCS = {"SYSTEM_USER": "suser_sname()", "CURRENT_USER": "suser_sname()",
                 "SESSION_USER": "suser_sname()", "USER": "suser_sname()",
                 "CURRENT_TIMESTAMP": "getdate()"}


def _close(toks, i):
    """Index of the ')' closing the '(' at toks[i]."""
    d = 0
    for j in range(i, len(toks)):
        if toks[j].t == "(":
            d += 1
        elif toks[j].t == ")":
            d -= 1
            if d == 0:
                return j
    raise SqlError(102, "Incorrect syntax near '('.")


def _split0(toks, is_sep):
    """Splits tokens at depth-0 separators; is_sep(token, current part) tells a separator."""
    out = [[]]
    d = 0
    for t in toks:
        if t.t == "(":
            d += 1
        elif t.t == ")":
            d -= 1
        if d == 0 and is_sep(t, out[-1]):
            out.append([])
        else:
            out[-1].append(t)
    return out


def _args(toks):
    """Splits tokens at depth-0 commas."""
    out = _split0(toks, lambda t, part: t.t == ",")
    if out == [[]]:
        return []
    return out


class Ctx:
    """What the translator needs to know about the session."""

    def __init__(self):
        self.text_cols = set()      # upper-case names of text columns in the database
        self.udf_types = {}         # upper-case user function name -> declared return type
        self.var_types = {}         # lower-case variable name (without @) -> type_info
        self.concat_null = True
        self.dmy = False
        self.trigger = None         # (NEW/OLD column lists) inside a trigger body


def _is_text_operand(toks, ctx):
    """True when an operand of '+' is text: a literal, a text column/variable or a text function."""
    if not toks:
        return False
    t = toks[0]
    if len(toks) == 1:
        if t.k == "str":
            d = parse_date(strval(t), ctx.dmy)
            return d is None
        if t.k == "var":
            ti = ctx.var_types.get(t.t[1:].lower())
            return ti is not None and ti[0] == "str"
        if is_name(t):
            return unq(t).upper() in ctx.text_cols
        return False
    if len(toks) == 3 and is_name(toks[0]) and toks[1].t == "." and is_name(toks[2]):
        return unq(toks[2]).upper() in ctx.text_cols
    if is_name(t) and len(toks) >= 3 and toks[1].t == "(":
        u = unq(t).upper()
        if u in TEXT_FUNCS:
            return True
        if u in ("ISNULL", "COALESCE", "IFNULL", "NULLIF"):
            return any(_is_text_operand(a, ctx) for a in _args(toks[2:-1]))
        if u == "CONVERT" or u == "CAST":
            inner = toks[2:-1]
            if u == "CONVERT":
                tt = _args(inner)[0] if _args(inner) else []
            else:
                k = [i for i, x in enumerate(inner) if x.k == "ident" and x.u == "AS"]
                tt = inner[k[-1] + 1:] if k else []
            ti = type_info(join(tt))
            return ti is not None and ti[0] == "str"
        if u in ctx.udf_types:
            ti = type_info(ctx.udf_types[u])
            return ti is not None and ti[0] == "str"
    if t.t == "(" and toks[-1].t == ")":
        return _chain_is_text(toks[1:-1], ctx)
    if is_name(t) and t.u == "CASE":
        return any(x.k == "str" for x in toks)
    return False


def _operands(toks):
    """Splits an expression at depth-0 binary '+' operators: list of operand token lists."""
    return _split0(toks, lambda t, part: t.k == "op" and t.t == "+" and bool(part))


def _chain_is_text(toks, ctx):
    ops = _operands(toks)
    return len(ops) > 1 and any(_is_text_operand(o, ctx) for o in ops)


class Translator:
    def __init__(self, ctx):
        self.ctx = ctx

    def expr(self, toks):
        """T-SQL tokens (significant) -> SQLite text."""
        return self._tr(list(toks))

    def _tr(self, toks):
        ctx = self.ctx
        out = []
        i = 0
        n = len(toks)
        # '+' chains on text: split the expression at depth-0 boundaries where a chain is possible
        while i < n:
            t = toks[i]
            # dbo. / [dbo]. / db.dbo. prefixes
            if is_name(t) and i + 2 < n and toks[i + 1].t == "." and unq(t).upper() == "DBO" and is_name(toks[i + 2]):
                i += 2
                continue
            if is_name(t) and i + 3 < n and toks[i + 1].t == "." and toks[i + 2].t == "." and is_name(toks[i + 3]):
                i += 3   # db..name
                continue
            if t.k == "str":
                s = strval(t)
                d = parse_date(s, ctx.dmy)
                out.append(qs(fmt_date(d)) if d is not None else t.t)
                i += 1
                continue
            if t.k == "var":
                name = t.t.lower()
                if name.startswith("@@"):
                    out.append("@sys_" + name[2:])
                else:
                    out.append("@v_" + name[1:])
                i += 1
                continue
            if t.k == "ident":
                u = t.u
                prev = toks[i - 1] if i > 0 else None
                after_dot = prev is not None and prev.t == "."
                if not after_dot and u in KEYWORD_FUNCS and not (i + 1 < n and toks[i + 1].t == "("):
                    out.append(KEYWORD_FUNCS[u])
                    i += 1
                    continue
                if u == "TOP" and not after_dot:
                    # TOP n [PERCENT] -> LIMIT n at the end of this SELECT
                    j = i + 1
                    if j < n and toks[j].t == "(":
                        e = _close(toks, j)
                        cnt = self._tr(toks[j + 1:e])
                        j = e + 1
                    else:
                        cnt = toks[j].t
                        j += 1
                    if j < n and toks[j].k == "ident" and toks[j].u == "PERCENT":
                        j += 1
                    # find the end of this select at the same depth
                    d = 0
                    k = j
                    while k < n:
                        if toks[k].t == "(":
                            d += 1
                        elif toks[k].t == ")":
                            if d == 0:
                                break
                            d -= 1
                        elif toks[k].t == ";" and d == 0:
                            break
                        elif d == 0 and toks[k].k == "ident" and toks[k].u in ("UNION", "EXCEPT", "INTERSECT"):
                            break
                        k += 1
                    body = self._tr(toks[j:k])
                    out.append(" " + body + " LIMIT " + cnt + " ")
                    i = k
                    continue
                if u == "WITH" and i + 1 < n and toks[i + 1].t == "(" and i + 2 < n and toks[i + 2].k == "ident" and \
                        toks[i + 2].u in ("NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "TABLOCK", "NOWAIT", "READPAST", "XLOCK", "PAGLOCK", "INDEX"):
                    i = _close(toks, i + 1) + 1
                    continue
                if u == "COLLATE" and i + 1 < n:
                    out.append(" COLLATE NOCASE ")
                    i += 2
                    continue
                if i + 1 < n and toks[i + 1].t == "(" and not after_dot:
                    e = _close(toks, i + 1)
                    args = _args(toks[i + 2:e])
                    r = self._func(u, t, args)
                    if r is not None:
                        out.append(r)
                        i = e + 1
                        continue
                if u in ("INSERTED", "DELETED") and ctx.trigger is not None and not after_dot:
                    cols = ctx.trigger
                    src = "NEW" if u == "INSERTED" else "OLD"
                    out.append("(SELECT " + ", ".join("%s.%s AS %s" % (src, qi(c), qi(c)) for c in cols) + ")")
                    if not (i + 1 < n and (is_name(toks[i + 1]) and toks[i + 1].u not in ("WHERE", "ON", "INNER", "LEFT", "JOIN", "CROSS", "GROUP", "ORDER")) ):
                        out.append(" AS " + t.t)
                    i += 1
                    continue
                out.append(t.t)
                i += 1
                continue
            if t.k == "op" and t.t == "&" and (_is_text_operand(toks[i - 1:i], ctx) or _is_text_operand(toks[i + 1:i + 2], ctx)):
                raise SqlError(402, "The data types nvarchar and nvarchar are incompatible in the '&' operator.")
            out.append(t.t)
            i += 1
        return self._join(out)

    def _join(self, parts):
        s = []
        prev = ""
        for p in parts:
            if s and prev and p and not (p[0] in "),.;" or prev[-1] in "(."):
                s.append(" ")
            s.append(p)
            prev = p
        return "".join(s)

    def _func(self, u, t, args):
        ctx = self.ctx
        tr = self._tr
        if u in ("CONVERT", "TRY_CONVERT"):
            if len(args) < 2:
                return None
            style = tr(args[2]) if len(args) > 2 else "NULL"
            return "tsql_convert(%s, %s, %s)" % (qs(join_sp(args[0])), tr(args[1]), style)
        if u in ("CAST", "TRY_CAST"):
            a = args[0] if args else []
            k = [i for i, x in enumerate(a) if x.k == "ident" and x.u == "AS"]
            if not k:
                return None
            return "tsql_convert(%s, %s, NULL)" % (qs(join_sp(a[k[-1] + 1:])), tr(a[:k[-1]]))
        if u in ("DATEADD", "DATEDIFF", "DATEPART", "DATENAME") and args:
            part = DATEPARTS.get(join(args[0]).strip("'").lower(), join(args[0]).strip("'").lower())
            fn = FUNC_MAP[u]
            return "%s(%s%s)" % (fn, qs(part), "".join(", " + tr(a) for a in args[1:]))
        if u == "SCOPE_IDENTITY":
            return "@sys_scope_identity"
        if u == "IIF" and len(args) == 3:
            return "(CASE WHEN %s THEN %s ELSE %s END)" % (tr(args[0]), tr(args[1]), tr(args[2]))
        if u == "COUNT_BIG":
            return "count(" + ", ".join(tr(a) for a in args) + ")"
        if u in ("LTRIM", "RTRIM") and len(args) == 1:
            return "%s(%s, ' ')" % (u.lower(), tr(args[0]))
        if u in FUNC_MAP and FUNC_MAP[u]:
            return "%s(%s)" % (FUNC_MAP[u], ", ".join(tr(a) for a in args))
        return None

    def plus(self, toks):
        """Translates an expression, turning '+' chains on text into '||'."""
        return self._tr(self.rewrite_plus(list(toks)))

    def rewrite_plus(self, toks):
        """Token-level rewrite of text '+' chains (recursing into parentheses)."""
        ctx = self.ctx
        # recurse into parenthesised groups first
        res = []
        i = 0
        n = len(toks)
        while i < n:
            t = toks[i]
            if t.t == "(":
                e = _close(toks, i)
                inner = toks[i + 1:e]
                parts = _args(inner)
                new = []
                for k, p in enumerate(parts):
                    if k:
                        new.append(Tok("punct", ","))
                    new.extend(self.rewrite_plus(p))
                res.append(t)
                res.extend(new)
                res.append(toks[e])
                i = e + 1
                continue
            res.append(t)
            i += 1
        toks = res
        if not any(t.k == "op" and t.t == "+" for t in toks):
            return toks
        # split into segments between depth-0 non-expression boundaries (keywords, commas, comparisons)
        out = []
        seg = []
        d = 0
        bound_kw = {"SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "AS", "SET", "VALUES", "WHEN",
                    "THEN", "ELSE", "END", "CASE", "ORDER", "GROUP", "BY", "HAVING", "JOIN", "INNER",
                    "LEFT", "RIGHT", "OUTER", "RETURN", "IS", "NULL", "LIKE", "IN", "BETWEEN", "INTO",
                    "DISTINCT", "TOP", "UNION", "ALL", "EXISTS", "ASC", "DESC", "PRINT", "INSERT",
                    "UPDATE", "DELETE", "DECLARE", "IF", "WHILE", "BEGIN", "EXEC", "EXECUTE"}

        def flush():
            if not seg:
                return
            ops = _operands(seg)
            if len(ops) > 1 and any(_is_text_operand(o, ctx) for o in ops):
                for k, o in enumerate(ops):
                    if k:
                        out.append(Tok("op", "||"))
                    if not ctx.concat_null:
                        out.append(Tok("ident", "ifnull"))
                        out.append(Tok("punct", "("))
                        out.extend(o)
                        out.append(Tok("punct", ","))
                        out.append(Tok("str", "''"))
                        out.append(Tok("punct", ")"))
                    else:
                        out.extend(o)
            else:
                out.extend(seg)
            del seg[:]

        for idx, t in enumerate(toks):
            if t.t == "(":
                d += 1
            elif t.t == ")":
                d -= 1
            if d == 0 and (t.t in (",", ";", "=", "<", ">", "<>", "!=", ">=", "<=") or
                           (t.k == "ident" and t.u in bound_kw) or
                           (t.k == "ident" and seg and is_name(seg[-1]) and not (idx + 1 < len(toks) and toks[idx + 1].t in ("(", ".")) and seg[-1].t != ".")):
                flush()
                out.append(t)
                continue
            seg.append(t)
        flush()
        return out


def translate_expr(toks, ctx):
    tr = Translator(ctx)
    return tr.plus(toks)
