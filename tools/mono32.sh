#!/usr/bin/env bash
# Runs Mono in a 32-bit process: the library reads pointers at 4-byte strides.
# When missing, Debian's 32-bit Mono runtime is unpacked beside the machine's own Mono,
# whose class libraries are architecture-independent IL.
set -euo pipefail
root=/opt/mono32
if [ ! -x $root/usr/bin/mono-sgen ]; then
  case $(dpkg --print-architecture) in
    amd64) arch=i386 ;;
    arm64) arch=armhf ;;
    *) echo "mono32: no 32-bit architecture known beside $(dpkg --print-architecture)" >&2; exit 1 ;;
  esac
  export DEBIAN_FRONTEND=noninteractive
  dpkg --add-architecture $arch
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends mono-devel libc6:$arch libgssapi-krb5-2:$arch >&2
  tmp=$(mktemp -d) && chmod 755 "$tmp"
  (cd "$tmp" && apt-get download mono-runtime-sgen:$arch mono-runtime-common:$arch >&2)
  for deb in "$tmp"/*.deb; do dpkg -x "$deb" $root; done
  rm -rf "$tmp"
  ln -sfn /usr/lib/mono $root/usr/lib/mono
fi
MONO_CFG_DIR=$root/etc exec $root/usr/bin/mono-sgen "$@"
