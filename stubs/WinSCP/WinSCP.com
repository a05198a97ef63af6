#!/usr/bin/env python3
# Stands in for WinSCP's scripting console (WinSCP.com) as the program drives it over stdin/stdout.
# The controller's file system is the folder ../controller-files (or $CONTROLLER_FILES): every
# remote path stays inside it; only get writes to, and put reads from, the local path it is given.
# mv, rm and echo >> act on that folder (RIOM upload/delete and the show-movement script need it);
# chmod, sh and killall are only acknowledged: nothing is run on this machine.
import glob, os, posixpath, shlex, shutil, sys

root = os.path.realpath(os.environ.get('CONTROLLER_FILES') or
                        os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'controller-files'))
cwd = '/root'

def out(text):
    print(text, flush=True)

def remote(path):
    return posixpath.normpath(posixpath.join(cwd, path))

def local(path):
    return os.path.join(root, remote(path).lstrip('/'))

def ls(args):
    for arg in args or ['.']:
        matches = sorted(glob.glob(local(arg))) if any(c in arg for c in '*?[') else [local(arg)]
        if not any(os.path.exists(m) for m in matches):
            out("ls: cannot access '%s': No such file or directory" % arg)
        for m in matches:
            names = sorted(n for n in os.listdir(m) if not n.startswith('.')) if os.path.isdir(m) else [posixpath.join(posixpath.dirname(arg), os.path.basename(m))]
            for n in names:
                out(n)

def call(line):
    words = shlex.split(line.replace("$'", "'"))
    target = None
    if len(words) > 2 and words[-2] in ('>', '>>'):
        target, mode, words = words[-1], 'a' if words[-2] == '>>' else 'w', words[:-2]
    cmd, args = words[0], words[1:]
    if cmd == 'ls':
        ls(args)
    elif cmd == 'echo' and target:
        with open(local(target), mode) as f:
            f.write(' '.join(args) + '\n')
    elif cmd == 'echo':
        out(' '.join(args))
    elif cmd == 'mv' and len(args) >= 2:
        dest = local(args[-1])
        for a in args[:-1]:
            if os.path.exists(local(a)):
                shutil.move(local(a), os.path.join(dest, os.path.basename(a)) if os.path.isdir(dest) else dest)
            else:
                out("mv: cannot stat '%s': No such file or directory" % a)
    elif cmd == 'rm':
        for a in (a for a in args if not a.startswith('-')):
            if os.path.isfile(local(a)):
                os.remove(local(a))
            elif '-f' not in args:
                out("rm: cannot remove '%s': No such file or directory" % a)
    elif cmd == './draledor.rom' and len(args) == 3 and args[0] == '-p':
        if os.path.isfile(local(args[2])):
            out('draledor.rom: programming module %s with %s (%d bytes)' % (args[1], args[2], os.path.getsize(local(args[2]))))
            out('draledor.rom: module %s programmed' % args[1])
        else:
            out("draledor.rom: cannot open '%s'" % args[2])
    elif cmd in ('chmod', 'sh', 'killall'):
        out('(stand-in: %s not run here)' % ' '.join(words))
    elif cmd != 'sync':
        out('sh: %s: not found' % cmd)

for raw in sys.stdin:
    line = raw.strip()
    out('winscp> ' + line)
    word, _, rest = line.partition(' ')
    try:
        if word == 'exit':
            sys.exit(0)
        elif word == 'open':
            out('Authenticating...')
            out('Authenticated.')
            out('Session started.')
        elif word == 'cd':
            if os.path.isdir(local(shlex.split(rest)[0])):
                cwd = remote(shlex.split(rest)[0])
            else:
                out("Error changing directory to '%s'." % rest)
        elif word == 'get':
            src, dst = shlex.split(rest)[:2]
            if os.path.isdir(dst):
                dst = os.path.join(dst, posixpath.basename(src))
            shutil.copyfile(local(src), dst)
            out('%s | %d B | 100%%' % (posixpath.basename(src), os.path.getsize(dst)))
        elif word == 'put':
            src = shlex.split(rest)[0]
            shutil.copyfile(src, local(os.path.basename(src.replace('\\', '/'))))
            out('%s | %d B | 100%%' % (os.path.basename(src), os.path.getsize(src)))
        elif word == 'call':
            call(rest)
        elif word and word != 'option':
            out("Unknown command '%s'." % word)
    except (OSError, ValueError, IndexError) as e:
        out('Error: %s' % e)
out('winscp>')
