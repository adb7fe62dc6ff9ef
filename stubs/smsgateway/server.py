#!/usr/bin/env python3
"""Stand-in for the eight SMS gateways that 001 Framework/src/lib/sms posts to: Bogazici, JetSms,
KaynakSms, Mobiltim, MultiCell, PostaGuv, Turatel and UcG.

One HTTP server answers each gateway's requests in the format its class sends and parses. The
gateway is picked by the first path segment (http://127.0.0.1:P/<gateway>/...), or, when the server
is used as an HTTP proxy (absolute URL in the request line), by the requested host: MultiCell's
report address www.biotekno.biz is written into its class and reaches this server that way.

It keeps the accounts it is given (--account user:password), gives every accepted send a batch id
and every message a message id (one counter), and holds the messages. A message waits
(BEKLEMEDE=1) for --delay seconds, then counts as handed over: GONDERILDI=2 for a Turkish GSM
number (5xxxxxxxxx, with or without 0/90/9 before it), ILETILMEDI=3 otherwise (SMSInfo.MesajDurum).
Error codes: 10 request not understood, 20 user name or password refused. A PostaGuv status
request for an id it does not hold answers status="0".
Replies: Bogazici "<id>" / "E<code>"; JetSms, KaynakSms "00 <id>" / "<code>" (JetSms adds a text
line); Mobiltim, Turatel, UcG "ID:<id>" / "<code>"; MultiCell, PostaGuv XML. Reports: one line
"<batch> <gsm> <state>" per message (KaynakSms joins them with <br>); MultiCell <D r= s=/>,
PostaGuv <STATUS id= to= status=/>.

    python3 server.py --port 8025 --account demo:1234 [--delay 0]
"""
import argparse
import re
import threading
import time
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HATALI_ISTEK, HATALI_GIRIS = 10, 20
GIRIS_METNI = "Kullanici adi veya sifre hatali"
HOSTLAR = {"www.biotekno.biz": "multicell"}


class Depo:
    """Batches and their messages; ids come from one counter."""

    def __init__(self, hesaplar, gecikme):
        self.hesaplar, self.gecikme = hesaplar, gecikme
        self.kilit = threading.Lock()
        self.sayac = 0
        self.gruplar = {}   # batch id -> (gateway, reference, [message])
        self.mesajlar = {}  # message id -> message

    def giris(self, kullanici, sifre):
        return kullanici in self.hesaplar and self.hesaplar[kullanici] == sifre

    def ekle(self, gateway, ciftler, referans=""):
        with self.kilit:
            self.sayac += 1
            grup = self.sayac
            liste = []
            for gsm, metin in ciftler:
                self.sayac += 1
                m = {"id": self.sayac, "gw": gateway, "gsm": gsm.strip(), "metin": metin, "zaman": time.time()}
                self.mesajlar[m["id"]] = m
                liste.append(m)
            self.gruplar[grup] = (gateway, referans, liste)
            return grup, liste

    def durum(self, m):
        if time.time() - m["zaman"] < self.gecikme:
            return 1
        return 2 if re.fullmatch(r"(0|90|9)?5\d{9}", m["gsm"]) else 3

    def rapor(self, gateway, anahtar, kriter):
        """Messages of the batches whose id or reference is anahtar; kriter 1-3 keeps that state."""
        sonuc = []
        for grup, (gw, ref, liste) in sorted(self.gruplar.items()):
            if gw == gateway and anahtar and anahtar in (str(grup), ref):
                sonuc += [(grup, m, self.durum(m)) for m in liste
                          if str(kriter) not in ("1", "2", "3") or str(self.durum(m)) == str(kriter)]
        return sonuc


def xml(govde):
    try:
        return ET.fromstring(govde)
    except ET.ParseError:
        return None


def t(kok, yol):
    e = kok.find(yol)
    return (e.text or "") if e is not None else ""


def satirlar(liste):
    return "\n".join("%d %s %d" % (grup, m["gsm"], d) for grup, m, d in liste)


def bogazici(depo, yol, q, govde):
    kok = xml(govde)
    if kok is None or kok.tag not in ("SmsGonderMain", "KisiOzelMain", "RaporMain"):
        return "E%d" % HATALI_ISTEK
    if not depo.giris(t(kok, "Kullanici"), t(kok, "Sifre")):
        return "E%d" % HATALI_GIRIS
    if kok.tag == "RaporMain":
        return satirlar(depo.rapor("bogazici", t(kok, "SMSID"), t(kok, "Action")))
    nolar = t(kok, "GSMNo").split(",")
    if kok.tag == "SmsGonderMain" and yol.endswith("/SendMsg.asp"):
        return str(depo.ekle("bogazici", [(n, t(kok, "Mesaj")) for n in nolar])[0])
    if kok.tag == "KisiOzelMain" and yol.endswith("/SendPrvMsg.asp"):
        return str(depo.ekle("bogazici", zip(nolar, t(kok, "Mesajlar").split("@@@")))[0])
    return "E%d" % HATALI_ISTEK


def jetsms(depo, yol, q, govde):
    if "groupid" in q:
        if not depo.giris(q.get("username", ""), q.get("password", "")):
            return "%d\n%s" % (HATALI_GIRIS, GIRIS_METNI)
        return satirlar(depo.rapor("jetsms", q["groupid"][1:], q.get("status", "")))
    kok = xml(govde)
    if kok is None or kok.tag != "message-context":
        return "%d\nIstek anlasilamadi" % HATALI_ISTEK
    if not depo.giris(t(kok, "username"), t(kok, "password")):
        return "%d\n%s" % (HATALI_GIRIS, GIRIS_METNI)
    if kok.get("type") == "smmgsd":
        ciftler = [(n, t(kok, "text")) for n in t(kok, "gsmnos").split(",")]
    else:
        ciftler = [(t(m, "gsmno"), t(m, "text")) for m in kok.findall("message")]
    return "00 %d" % depo.ekle("jetsms", ciftler, t(kok, "reference"))[0]


def kaynaksms(depo, yol, q, govde):
    if "bulkid" in q:
        if not depo.giris(q.get("usercode", ""), q.get("password", "")):
            return "%d" % HATALI_GIRIS
        return "<br>".join(satirlar(depo.rapor("kaynaksms", q["bulkid"], q.get("status", ""))).split("\n"))
    kok = xml(govde)
    if kok is None or kok.tag != "mainbody":
        return "%d" % HATALI_ISTEK
    if not depo.giris(t(kok, "header/usercode"), t(kok, "header/password")):
        return "%d" % HATALI_GIRIS
    if t(kok, "header/type") == "1:n":
        ciftler = [(n.text or "", t(kok, "body/msg")) for n in kok.findall("body/no")]
    else:
        ciftler = [(t(mp, "no"), t(mp, "msg")) for mp in kok.findall("body/mp")]
    return "00 %d" % depo.ekle("kaynaksms", ciftler)[0]


def mainmsg(gateway, islem_alani):
    """Mobiltim, Turatel and UcG: MainmsgBody sends, a report root with the message id."""

    def cevap(depo, yol, q, govde):
        kok = xml(govde)
        if kok is None:
            return "%d" % HATALI_ISTEK
        kullanici = t(kok, "UserName")
        if gateway == "mobiltim":
            kullanici = kullanici.rsplit("-", 1)[0]  # user-customerCode
        if not depo.giris(kullanici, t(kok, "PassWord")):
            return "%d" % HATALI_GIRIS
        islem = t(kok, islem_alani) if islem_alani else {"SendSmsMany.aspx": "0", "SendSmsMulti.aspx": "1"}.get(
            yol.rsplit("/", 1)[-1], "3")
        if kok.tag in ("MainReportRoot", "ReportMain") and islem == "3":
            return satirlar(depo.rapor(gateway, t(kok, "MsgID") or t(kok, "Msgid"), ""))
        if kok.tag == "MainmsgBody" and islem == "0":
            ciftler = [(n, t(kok, "Mesgbody")) for n in t(kok, "Numbers").split(",")]
        elif kok.tag == "MainmsgBody" and islem == "1":
            ciftler = [(t(m, "Number"), t(m, "Mesgbody")) for m in kok.findall("Messages/Message")]
        else:
            return "%d" % HATALI_ISTEK
        return "ID:%d" % depo.ekle(gateway, ciftler)[0]

    return cevap


def nitelik(d):
    return " ".join('%s="%s"' % (k, str(v).replace("&", "&amp;").replace('"', "&quot;").replace("<", "&lt;"))
                    for k, v in d.items())


def multicell(depo, yol, q, govde):
    if "groupid" in q:
        if not depo.giris(q.get("username", ""), q.get("password", "")):
            return '<Msg cmd="report" result="%d" text="%s"/>' % (HATALI_GIRIS, GIRIS_METNI)
        liste = depo.rapor("multicell", q["groupid"][1:], q.get("status", ""))
        return '<Msg cmd="report" result="0" groupid="%s">%s</Msg>' % (
            q["groupid"], "".join("<D %s/>" % nitelik({"id": m["id"], "r": m["gsm"], "s": d}) for _, m, d in liste))
    kok = xml(govde)
    if kok is None or kok.tag != "Msg":
        return '<Msg result="%d"/>' % HATALI_ISTEK
    cmd = kok.get("cmd", "")
    if not depo.giris(kok.get("username", ""), kok.get("password", "")):
        return '<Msg cmd="%s" result="%d" text="%s"/>' % (cmd, HATALI_GIRIS, GIRIS_METNI)
    if cmd == "loginSys":
        return '<Msg cmd="loginSys" result="0"/>'
    ciftler = [(d.get("r", ""), d.get("t") or kok.get("text", "")) for d in kok.findall("D")]
    return '<Msg cmd="sendSMS" result="0" id="%d"/>' % depo.ekle("multicell", ciftler)[0]


def postaguv(depo, yol, q, govde):
    kok = xml(govde)
    if kok is None or kok.tag not in ("SMS-InsRequest", "SMS-StaRequest"):
        return '<SMS-Response><ERROR code="%d" text="Istek anlasilamadi"/></SMS-Response>' % HATALI_ISTEK
    cevap = kok.tag.replace("Request", "Response")
    istemci = kok.find("CLIENT")
    if istemci is None or not depo.giris(istemci.get("user", ""), istemci.get("pwd", "")):
        return '<%s><ERROR code="%d" text="%s"/></%s>' % (cevap, HATALI_GIRIS, GIRIS_METNI, cevap)
    if kok.tag == "SMS-StaRequest":
        ogeler = []
        for s in kok.findall("STATUS"):
            m = depo.mesajlar.get(int(s.get("id"))) if s.get("id", "").isdigit() else None
            bilinen = m is not None and m["gw"] == "postaguv"
            ogeler.append({"id": s.get("id", ""), "to": m["gsm"] if bilinen else "",
                           "status": depo.durum(m) if bilinen else 0})
        return "<%s>%s</%s>" % (cevap, "".join("<STATUS %s/>" % nitelik(o) for o in ogeler), cevap)
    ciftler = [(to.text or "", e.get("text", "")) for e in kok.findall("INSERTMSG") for to in e.findall("TO")]
    ciftler += [(e.get("to", ""), e.get("text", "")) for e in kok.findall("INSERT")]
    grup, liste = depo.ekle("postaguv", ciftler)
    return "<%s>%s</%s>" % (cevap, "".join("<MSG %s/>" % nitelik({"id": m["id"], "group": grup, "to": m["gsm"]})
                                           for m in liste), cevap)


GATEWAYS = {
    "bogazici": bogazici, "jetsms": jetsms, "kaynaksms": kaynaksms, "multicell": multicell,
    "postaguv": postaguv, "mobiltim": mainmsg("mobiltim", "Action"), "turatel": mainmsg("turatel", "Command"),
    "ucg": mainmsg("ucg", None),
}


class Isleyici(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        parca = url.path.strip("/").split("/")[0].lower()
        gateway = parca if parca in GATEWAYS else HOSTLAR.get(host)
        govde = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        if gateway is None:
            self.yaz(404, b"")
            return
        self.yaz(200, GATEWAYS[gateway](self.server.depo, url.path, q, govde).encode("ascii", "replace"))

    def yaz(self, kod, veri):
        self.send_response(kod)
        self.send_header("Content-Type", "text/plain; charset=us-ascii")
        self.send_header("Content-Length", str(len(veri)))
        self.end_headers()
        self.wfile.write(veri)

    def log_message(self, *a):
        pass


def main():
    p = argparse.ArgumentParser(description="SMS gateway stand-in")
    p.add_argument("--port", type=int, default=8025)
    p.add_argument("--account", action="append", default=[], help="user:password, may be repeated")
    p.add_argument("--delay", type=float, default=0, help="seconds a message waits before it is handed over")
    a = p.parse_args()
    sunucu = ThreadingHTTPServer(("127.0.0.1", a.port), Isleyici)
    sunucu.depo = Depo(dict(h.split(":", 1) for h in a.account), a.delay)
    sunucu.serve_forever()


if __name__ == "__main__":
    main()
