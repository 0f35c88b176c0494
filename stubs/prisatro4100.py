#!/usr/bin/env python3
# Stand-in that plays the PRISATRO 4100 GSM interface, which can't be had here.
# It answers the program's serial commands on a pseudo-terminal published as a by-id
# link, keeps the device's configuration in memory and answers from it, and for a
# firmware update shows up as a USB drive (a media entry) as the real device does.
# Python 3 standard library only. What it answers (the commands Conexao, the band
# analyzer and the firmware update send; each ends in CR, each answer line in CR LF):
#   config print version|signal <senha>#   SW_PRISATRO_LITE<x.y.z> | the CSQ number
#   AT+GMR, AT+CREG?, AT#RFSTS              module version, registration, operator and band
#   config exec <senha>#NNNN#               the lines of that setting (READS below), then OK
#   config print callbacklist|whitelist|blacklist <senha>#   the numbers, 'Vazio' if empty
#   config exec <senha>#NNNN*v[*v]#         writes the setting (WRITES below), then OK or ERRO
#   config exec <atual>#0211*<nova>*<nova>#  changes the password ('Senha aceita')
#   config saveall | restore default | fw update <senha>#   saves, factory reset, drive mode
#   config enable|disable <senha>#log       starts / stops the log lines (device events)
# A wrong password answers 'Senha incorreta' (or 'Senha invalida' to a write).
import argparse, os, re, select, shutil, signal, sys, tempfile, time, tty

LINK_NAME = 'usb-NXP_LPC_USB_VCom_Port-if00'
DRIVE_NAME = 'NXP LPC1768'

# Factory configuration, keyed by code ('NNNN.x' for the extra values of a code).
FACTORY = {
    '1504': '5', '1505': '5',                                    # audio TX / RX
    '0501': '0', '0502': '0', '0503': '0', '0511': '0', '0510': '0', '0509': '0',
    '1510': '0', '2212': '3', '2211': '60', '2213': '30', '1833': '5',  # call back
    '0522': '4', '2214': '0', '2217': '21',                      # discagem, CSP
    '0497': '0', '0497.num': '', '0496': '0', '0496.num': '',    # desvios
    '0498': '0', '0498.tempo': '20', '0498.num': '', '0499': '0', '0499.num': '',
    '0495': '0', '3002': '0', '3005': '0',                       # experimental
    '1501': '0', '1501.tempo': '180', '1502': '0', '1502.tempo': '180',
    '0600': '0', '0603': '', '0601': '5', '0602': '3',           # hotline
    '0700': '0', '0710': '600', '0515': '0', '0504': '0',
    '0430': '0', '0530': '0', '0810': '0', '0910': '0',
}
CALLBACK = ['%04d' % c for c in range(1511, 1611)]
LISTS = {'whitelist': (['%04d' % c for c in range(431, 456)], ['%04d' % c for c in range(531, 556)]),
         'blacklist': (['%04d' % c for c in range(811, 836)], ['%04d' % c for c in range(911, 936)])}
for _code in CALLBACK + sum(LISTS['whitelist'] + LISTS['blacklist'], []):
    FACTORY[_code] = ''

# Codes whose (first) value is a state, 1 on / 0 off.
STATES = {'0501', '0502', '0503', '0511', '0510', '0509', '1510', '2214', '0497', '0496',
          '0498', '0499', '0495', '3002', '3005', '1501', '1502', '0600', '0700', '0515',
          '0504', '0430', '0530', '0810', '0910'}

# Write code -> the keys its values go to (in order).
WRITES = {code: [code] for code in FACTORY if '.' not in code}
WRITES.update({'0497': ['0497', '0497.num'], '0496': ['0496', '0496.num'],
               '0499': ['0499', '0499.num'], '0498': ['0498', '0498.tempo', '0498.num'],
               '1501': ['1501', '1501.tempo'], '1502': ['1502', '1502.tempo']})

# Read code -> its lines before the final OK: (label, key); key None is plain text.
READS = {
    '1504': [('Ajuste de audio TX:', '1504'), ('Unidade: passos de ganho', None)],
    '1505': [('Ajuste de audio RX:', '1505'), ('Unidade: passos de ganho', None)],
    '0501': [('Bloqueio de originadas locais:', '0501')],
    '0502': [('Bloqueio de originadas DDD:', '0502')],
    '0503': [('Bloqueio de originadas DDI:', '0503')],
    '0511': [('Bloqueio de recebidas:', '0511')],
    '0510': [('Bloqueio de originadas em roaming:', '0510')],
    '0509': [('Bloqueio de recebidas em roaming:', '0509')],
    '1510': [('Call back - tentativas:', '2212'), ('Call back - tempo de execucao:', '2211'),
             ('Call back - tempo de atendimento:', '2213'),
             ('Call back - tempo de desligamento:', '1833'), ('Call back:', '1510')],
    '0522': [('Tempo de discagem:', '0522'), ('Unidade: segundos', None)],
    '2214': [('CSP - prestadora:', '2217'), ('CSP:', '2214')],
    '0497': [('Desvio se ocupado - numero:', '0497.num'), ('Desvio se ocupado:', '0497')],
    '0496': [('Desvio sempre - numero:', '0496.num'), ('Desvio sempre:', '0496')],
    '0498': [('Desvio se nao atende - numero:', '0498.num'), ('Desvio se nao atende:', '0498'),
             ('Desvio se nao atende - tempo:', '0498.tempo')],
    '0499': [('Desvio se desligado - numero:', '0499.num'), ('Desvio se desligado:', '0499')],
    '0495': [('Chamada em espera:', '0495')],
    '3002': [('Caller ID DTMF:', '3002')],
    '3005': [('Categoria de assinante:', '3005')],
    '1501': [('Duracao de originadas - tempo:', '1501.tempo'), ('Duracao de originadas:', '1501')],
    '1502': [('Duracao de recebidas - tempo:', '1502.tempo'), ('Duracao de recebidas:', '1502')],
    '0600': [('Hotline - numero:', '0603'), ('Hotline - retardo:', '0601'),
             ('Hotline - tentativas:', '0602'), ('Hotline:', '0600')],
    '0700': [('Discagem rapida:', '0700')],
    '0710': [('Impedancia da linha:', '0710'), ('Unidade: ohms', None)],
    '0515': [('Inversao de polaridade:', '0515')],
    '0504': [('Ocultar ID:', '0504')],
    '0430': [('Whitelist de originadas:', '0430')],
    '0530': [('Whitelist de recebidas:', '0530')],
    '0810': [('Blacklist de originadas:', '0810')],
    '0910': [('Blacklist de recebidas:', '0910')],
}
PLMN = {'VIVO': '724 06', 'CLARO': '724 05', 'TIM': '724 04', 'OI': '724 31'}
ARFCN = {1: 190, 2: 62, 3: 700, 4: 661}             # a channel in each band
WRONG = 'Senha incorreta'


class Device:
    def __init__(self, opts):
        self.o = opts
        self.version = opts.version
        self.factory_password = opts.password
        self.events = []
        self.restore()
        self.master = self.slave = None
        self.link = os.path.join(opts.byid_dir, LINK_NAME)
        self.drive = os.path.join(opts.media_dir, DRIVE_NAME)
        self.in_drive = False
        self.buf = b''

    def restore(self):
        self.cfg = dict(FACTORY)
        self.password = self.factory_password
        self.log = False

    # ---- serial side ----
    def open_serial(self):
        self.master, self.slave = os.openpty()
        tty.setraw(self.slave)
        os.set_blocking(self.master, False)
        os.makedirs(self.o.byid_dir, exist_ok=True)
        tmp = self.link + '.new'
        if os.path.lexists(tmp):
            os.unlink(tmp)
        os.symlink(os.ttyname(self.slave), tmp)
        os.replace(tmp, self.link)
        self.buf, self.next_log = b'', time.monotonic() + 2
        print('pronto ' + self.link, flush=True)

    def close_serial(self):
        if os.path.islink(self.link) and self.slave is not None \
                and os.readlink(self.link) == os.ttyname(self.slave):
            os.unlink(self.link)
        for fd in (self.master, self.slave):
            if fd is not None:
                os.close(fd)
        self.master = self.slave = None

    def send(self, *lines):
        data = ''.join(line + '\r\n' for line in lines).encode('latin-1', 'replace')
        while data:
            try:
                data = data[os.write(self.master, data):]
            except BlockingIOError:     # nobody reading: wait a little, then drop it
                if not select.select([], [self.master], [], 0.2)[1]:
                    return

    def event(self, text):
        # a log line, queued while logging is on; sent after the command's answer
        if self.log:
            self.events.append(time.strftime('%H:%M:%S ') + 'LOG ' + text)

    def flush_events(self):
        events, self.events = self.events, []
        if events:
            self.send(*events)

    def signal_line(self):
        reg = {1: 'registrado (rede local)', 5: 'registrado (roaming)'}
        return 'sinal CSQ %d (%s), GSM %s, operadora %s, banda %d' % (
            self.o.csq, self.dbm(), reg.get(self.o.creg, 'nao registrado'),
            self.o.operator, self.o.band)

    def dbm(self):
        return 'desconhecido' if self.o.csq == 99 else '%d dBm' % (2 * self.o.csq - 113)

    # ---- commands ----
    def handle(self, cmd):
        if not cmd:                     # a lone CR: nothing to do
            return
        # the log shows no password
        shown = re.sub(r'^(config [a-z ]+? )[^ #]*#', r'\1******#', cmd)
        self.event('comando recebido: ' + re.sub(r'#0211\*.*', '#0211*******#', shown))
        answer = self.answer(cmd)
        if answer:
            self.send(*answer)
        self.flush_events()

    def answer(self, cmd):
        o = self.o
        if cmd == 'AT+GMR':
            return [o.module]
        if cmd == 'AT+CREG?':
            return ['+CREG: 0,%d' % o.creg]
        if cmd == 'AT#RFSTS':
            plmn = PLMN.get(o.operator.upper(), '724 99')
            rssi = -113 if o.csq == 99 else 2 * o.csq - 113
            sd = 3 if o.creg in (1, 5) else 0
            return ['#RFSTS: "%s",%d,%d,0F2A,01,0,19,19,2,3E81,"%s0123456789",%s,%d,%d' % (
                plmn, ARFCN.get(o.band, 0), rssi, plmn.replace(' ', ''), o.operator, sd, o.band)]
        m = re.fullmatch(r'config print (version|signal|callbacklist|whitelist|blacklist) ([^#]*)#', cmd)
        if m:
            if m.group(2) != self.password:
                return [WRONG]
            return self.print_cmd(m.group(1))
        m = re.fullmatch(r'config exec ([^#]*)#(\d{4})(\*[^#]*)?#', cmd)
        if m:
            values = m.group(3)[1:].split('*') if m.group(3) else None
            if m.group(2) == '0211' and values is not None:
                return [self.change_password(m.group(1), values)]
            if m.group(1) != self.password:
                return [WRONG] if values is None else ['Senha invalida', 'ERRO']
            if values is None:
                if m.group(2) not in READS:
                    return ['Comando invalido', 'ERRO']
                return [self.render(label, key) for label, key in READS[m.group(2)]] + ['OK']
            return self.write(m.group(2), values)
        m = re.fullmatch(r'config (saveall|restore default|fw update) ([^#]*)#', cmd)
        if m:
            if m.group(2) != self.password:
                return ['Senha invalida', 'ERRO'] if m.group(1) == 'saveall' else [WRONG]
            if m.group(1) == 'saveall':
                return ['Configuracoes salvas', 'OK']
            if m.group(1) == 'restore default':
                self.event('restaurando a configuracao de fabrica')
                self.restore()
                return ['Configuracao de fabrica restaurada']
            self.event('entrando no modo de atualizacao de firmware')
            self.in_drive = True        # the main loop leaves serial after this answer
            return ['Modo de atualizacao de firmware']
        m = re.fullmatch(r'config (enable|disable) ([^#]*)#log', cmd)
        if m:
            if m.group(2) != self.password:
                return [WRONG]
            if m.group(1) == 'disable':
                self.event('log desabilitado')
            self.log = m.group(1) == 'enable'
            self.next_log = time.monotonic() + 2
            self.event('log habilitado')
            return []
        return ['Comando invalido', 'ERRO']

    def render(self, label, key):
        if key is None:
            return label
        value = self.cfg[key]
        if key in STATES:
            value = 'habilitado' if value == '1' else 'desabilitado'
        return label + ' ' + value

    def print_cmd(self, what):
        if what == 'version':
            return ['Versao: SW_PRISATRO_LITE<%s>' % self.version]
        if what == 'signal':
            return [str(self.o.csq)]
        entry = lambda name, code: '%s %s: %s' % (name, code, self.cfg[code] or 'Vazio')
        if what == 'callbacklist':
            return (['Lista de call back:'] + [entry('Call back', c) for c in CALLBACK] + ['OK'])
        orig, rec = LISTS[what]
        name = what.capitalize()
        return ([name + ' - originadas:'] + [entry('Originada', c) for c in orig] +
                [name + ' - recebidas:'] + [entry('Recebida', c) for c in rec] + ['OK'])

    def write(self, code, values):
        keys = WRITES.get(code)
        if keys is None:
            return ['Comando invalido', 'ERRO']
        fits = len(values) == len(keys) or (code in STATES and values[0] == '0' and len(values) == 1)
        if not fits or any(re.search(r'\s', v) for v in values) \
                or (code in STATES and values[0] not in ('0', '1')):
            return ['Valor invalido', 'ERRO']
        for key, value in zip(keys, values):
            if self.cfg[key] != value:
                self.cfg[key] = value
                self.event('alterado %s: %s' % (key, value or 'Vazio'))
        return ['Comando %s executado' % code, 'OK']

    def change_password(self, current, values):
        if current != self.password:
            return WRONG
        if len(values) != 2 or values[0] != values[1] or not re.fullmatch(r'[^\s*#]+', values[0]):
            return 'Senha nova recusada'
        self.password = values[0]
        self.event('senha alterada')
        return 'Senha aceita'

    # ---- drive mode (firmware update) ----
    def enter_drive(self):
        time.sleep(0.3)                 # the answer goes out; the program closes its side
        self.close_serial()
        self.clear_flash()
        time.sleep(0.5)                 # re-enumerates as a USB drive
        os.makedirs(self.o.media_dir, exist_ok=True)
        if os.path.lexists(self.drive):
            os.unlink(self.drive)
        os.symlink(self.o.flash_dir, self.drive)
        print('modo drive ' + self.drive, flush=True)

    def leave_drive(self):
        self.flash()
        self.clear_flash()
        self.in_drive, self.log = False, False
        time.sleep(3)                   # reboots into the new firmware (a few seconds, as a real one)
        self.open_serial()

    def flash(self):
        files = [os.path.join(self.o.flash_dir, n) for n in os.listdir(self.o.flash_dir)
                 if n.endswith('firmware.bin')]
        files = [f for f in files if os.path.isfile(f)]
        if not files:
            print('sem firmware: versao mantida ' + self.version, flush=True)
            return
        with open(max(files, key=os.path.getmtime), 'rb') as f:
            data = f.read()
        good = len(data) >= 32 and sum(int.from_bytes(data[i:i + 4], 'little')
                                       for i in range(0, 32, 4)) % 2 ** 32 == 0
        found = re.findall(rb'SW_PRISATRO_LITE<(\d+\.\d+\.\d+)>', data)
        if good and found:
            self.version = found[-1].decode()
            print('firmware gravado: versao ' + self.version, flush=True)
        else:
            print('firmware recusado: versao mantida ' + self.version, flush=True)

    def clear_flash(self):
        for name in os.listdir(self.o.flash_dir):
            path = os.path.join(self.o.flash_dir, name)
            if os.path.isdir(path) and not os.path.islink(path):
                shutil.rmtree(path)
            else:
                os.unlink(path)

    # ---- main loop ----
    def run(self):
        self.open_serial()
        while True:
            if self.in_drive:
                if not os.path.lexists(self.drive):     # ejected by the program
                    self.leave_drive()
                else:
                    time.sleep(0.3)
                continue
            if select.select([self.master], [], [], 0.3)[0]:
                try:
                    data = os.read(self.master, 4096)
                except (BlockingIOError, OSError):
                    data = b''
                for byte in data:
                    if byte == 13:
                        cmd, self.buf = self.buf.decode('latin-1').strip('\0'), b''
                        self.handle(cmd)
                        if self.in_drive:
                            self.enter_drive()
                            break
                    elif byte != 10:
                        self.buf += bytes([byte])
            if self.log and self.master is not None and time.monotonic() >= self.next_log:
                self.next_log = time.monotonic() + 2
                self.event(self.signal_line())
                self.flush_events()

    def cleanup(self):
        if self.master is not None:
            self.close_serial()
        if self.in_drive and os.path.islink(self.drive):
            os.unlink(self.drive)


def main():
    env = os.environ.get
    p = argparse.ArgumentParser(description='Stand-in for the PRISATRO 4100.')
    p.add_argument('--password', default=env('PRISATRO_PASSWORD', '222222'),
                   help='factory password (at start and after restore default)')
    p.add_argument('--version', default=env('PRISATRO_VERSION', '1.0.0'), help='product version x.y.z')
    p.add_argument('--csq', type=int, default=int(env('PRISATRO_CSQ', '20')), help='signal 0-31, 99 unknown')
    p.add_argument('--operator', default=env('PRISATRO_OPERATOR', 'VIVO'))
    p.add_argument('--band', type=int, default=int(env('PRISATRO_BAND', '2')), help='1-4 (850/900/1800/1900)')
    p.add_argument('--module', default=env('PRISATRO_MODULE', '10.00.147'), help='GSM module version')
    p.add_argument('--creg', type=int, default=int(env('PRISATRO_CREG', '1')), help='1 home, 5 roaming')
    p.add_argument('--byid-dir', default=env('VELVEBEX_BYID', '/dev/serial/by-id'))
    p.add_argument('--media-dir', default=env('VELVEBEX_MEDIA', '/media'))
    p.add_argument('--flash-dir', default=env('PRISATRO_FLASH'), help='default: a temp dir')
    opts = p.parse_args()
    made_flash = opts.flash_dir is None
    if made_flash:
        opts.flash_dir = tempfile.mkdtemp(prefix='prisatro-flash-')
    os.makedirs(opts.flash_dir, exist_ok=True)
    opts.flash_dir = os.path.abspath(opts.flash_dir)

    def stop(signum, frame):
        raise SystemExit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    device = Device(opts)
    try:
        device.run()
    finally:
        device.cleanup()
        if made_flash:
            shutil.rmtree(opts.flash_dir, ignore_errors=True)


if __name__ == '__main__':
    sys.exit(main())
