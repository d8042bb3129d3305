#!/usr/bin/env python3
# Stand-in for an RC5 controller's Linux (the SSH/SCP side that 017 RC5LinuxUpdater talks to).
# It listens on 127.0.0.1 only, lets in "root" with the password PswdGen derives from the device
# id (first 12 hex digits of SHA-256 over "RC5-<id>"), keeps a small in-memory file system, answers
# SCP uploads and downloads, and pretends to run the updater's shell commands: nothing is executed
# on this machine. Needs python3-paramiko (Debian package).
#   /usr/bin/python3 rc5_linux_ssh.py --device-id 1234 [--port 22] [--linux 3.10.1]
import argparse, hashlib, re, shlex, socket, sys, threading, time
import paramiko


class Device:
    def __init__(self, linux_ver):
        self.lock = threading.Lock()
        self.files = {
            "/etc/init.d/wifi_attach": ("#!/bin/sh\n# LINUX %s RC5 comms\n" % linux_ver).encode(),
            "/bin/busybox": b"\x7fELF busybox stand-in",
        }
        self.flashed = {}   # block device -> image bytes
        self.log = []

    def run(self, cmd):
        """Pretends to run one command line; returns (stdout, stderr, exit code)."""
        self.log.append(cmd)
        m = re.match(r"echo '([0-9a-f]+)  (\S+)' \| sha1sum -c -$", cmd)
        if m:
            data = self.files.get(m.group(2))
            if data is not None and hashlib.sha1(data).hexdigest() == m.group(1):
                return "%s: OK\n" % m.group(2), "", 0
            return "", "%s: FAILED\nsha1sum: WARNING: 1 computed checksum did NOT match\n" % m.group(2), 1
        # dd of an uploaded image to a block, or of /dev/zero (erase)
        for src, dst in re.findall(r"dd if=(\S+) of=(\S+)", cmd):
            if src == "/dev/zero":
                self.flashed[dst] = b""
            elif src in self.files:
                self.flashed[dst] = self.files[src]
            else:
                return "", "dd: can't open '%s': No such file or directory\n" % src, 1
        for path in re.findall(r"(?:^|[;&] *)\S*\s*rm (?:-f )?(\S+)", cmd):
            self.files.pop(path, None)
        m = re.search(r"cp (\S+) (\S+);", cmd)
        if m and m.group(1) in self.files:
            self.files[m.group(2)] = self.files[m.group(1)]
        out = "".join(t + "\n" for t in re.findall(r"echo '([^']*)'\s*$", cmd))
        return out, "", 0


class Server(paramiko.ServerInterface):
    def __init__(self, password):
        self.password = password

    def check_auth_password(self, username, password):
        ok = username == "root" and password == self.password
        return paramiko.AUTH_SUCCESSFUL if ok else paramiko.AUTH_FAILED

    def get_allowed_auths(self, username):
        return "password"

    def check_channel_request(self, kind, chanid):
        return paramiko.OPEN_SUCCEEDED if kind == "session" else paramiko.OPEN_FAILED_ADMINISTRATIVELY_PROHIBITED

    def check_channel_pty_request(self, *args):
        return True

    def check_channel_shell_request(self, channel):
        threading.Thread(target=shell, args=(channel,), daemon=True).start()
        return True

    def check_channel_exec_request(self, channel, command):
        threading.Thread(target=execute, args=(channel, command.decode()), daemon=True).start()
        return True


DEVICE = None
REBOOTING_UNTIL = [0.0]


def read_line(chan):
    buf = b""
    while not buf.endswith(b"\n"):
        b = chan.recv(1)
        if not b:
            break
        buf += b
    return buf.decode()


def read_exact(chan, n):
    buf = b""
    while len(buf) < n:
        b = chan.recv(min(32768, n - len(buf)))
        if not b:
            break
        buf += b
    return buf


def scp_sink(chan, args):
    # scp -t [-d] <target>: the client sends T (times) and C (mode size name) lines, then data.
    target = args[-1]
    is_dir = "-d" in args
    chan.sendall(b"\0")
    while True:
        line = read_line(chan)
        if not line:
            break
        if line[0] == "T":
            chan.sendall(b"\0")
            continue
        if line[0] == "C":
            _, size, name = line.strip().split(" ", 2)
            chan.sendall(b"\0")
            data = read_exact(chan, int(size))
            read_exact(chan, 1)
            path = target.rstrip("/") + "/" + name if is_dir else target
            with DEVICE.lock:
                DEVICE.files[path] = data
            chan.sendall(b"\0")
            continue
        break
    return 0


def scp_source(chan, args):
    # scp -f / -pf <path>
    path = args[-1]
    read_exact(chan, 1)
    data = DEVICE.files.get(path)
    if data is None:
        chan.sendall(("\x01scp: %s: No such file or directory\n" % path).encode())
        return 1
    chan.sendall(("C0644 %d %s\n" % (len(data), path.rsplit("/", 1)[-1])).encode())
    read_exact(chan, 1)
    chan.sendall(data + b"\0")
    read_exact(chan, 1)
    return 0


def execute(chan, command):
    time.sleep(0.05)  # let the exec request's reply go out first
    try:
        args = shlex.split(command)
        if args and args[0] == "scp":
            code = scp_sink(chan, args) if "-t" in args else scp_source(chan, args)
        elif re.search(r"\breboot\b", command):
            DEVICE.log.append(command)
            REBOOTING_UNTIL[0] = time.time() + 2
            code = 0
        else:
            with DEVICE.lock:
                out, err, code = DEVICE.run(command)
            if out:
                chan.sendall(out.encode())
            if err:
                chan.sendall_stderr(err.encode())
        chan.send_exit_status(code)
    finally:
        chan.close()


def shell(chan):
    # Background commands arrive as shell input; they are logged, not run.
    while True:
        data = chan.recv(4096)
        if not data:
            break
        DEVICE.log.append(data.decode(errors="replace").strip())
    chan.close()


def serve(conn, host_key, password):
    t = paramiko.Transport(conn)
    t.add_server_key(host_key)
    try:
        t.start_server(server=Server(password))
        while t.is_active():
            time.sleep(0.2)
    except Exception:
        pass
    finally:
        t.close()


def main():
    global DEVICE
    p = argparse.ArgumentParser()
    p.add_argument("--device-id", type=int, required=True)
    p.add_argument("--port", type=int, default=22)
    p.add_argument("--linux", default="3.10.1")
    a = p.parse_args()
    DEVICE = Device(a.linux)
    password = hashlib.sha256(("RC5-%d" % a.device_id).encode()).hexdigest()[:12]
    host_key = paramiko.RSAKey.generate(2048)
    sock = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    sock.bind(("127.0.0.1", a.port))
    sock.listen(8)
    print("RC5 Linux stand-in listening on 127.0.0.1:%d" % a.port, flush=True)
    while True:
        conn, _ = sock.accept()
        if time.time() < REBOOTING_UNTIL[0]:
            conn.close()
            continue
        threading.Thread(target=serve, args=(conn, host_key, password), daemon=True).start()


if __name__ == "__main__":
    main()
