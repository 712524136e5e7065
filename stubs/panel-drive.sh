#!/usr/bin/env bash
# Stand-in for the alarm panel, which these machines lack. Connected by USB, the panel shows up
# as a small mass-storage drive; this plays that drive: a fresh, empty 16 MB ext2 image,
# loop-mounted where the panel's drive would appear. Needs root.
# Usage: stubs/panel-drive.sh mount|unmount [mount point, default /mnt/panel]
set -eu
point=${2:-/mnt/panel}
image=/tmp/panel-drive.img

unmount() {
    if mountpoint -q "$point"; then umount "$point"; fi
    rm -f "$image"
}

case "${1:-}" in
    mount)
        unmount
        mkdir -p "$point"
        truncate -s 16M "$image"
        mkfs.ext2 -q -F "$image"
        mount -o loop "$image" "$point"
        ;;
    unmount)
        unmount
        ;;
    *)
        echo "usage: $0 mount|unmount [mount point]" >&2
        exit 2
        ;;
esac
