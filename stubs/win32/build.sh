#!/bin/sh
# Builds the Win32 stand-ins (wtsapi32, user32, imm32) as .so files into <outdir>,
# next to the assemblies, where Mono looks for them when a DllImport names the DLL.
# The DllImport spellings are "wtsapi32.dll", "user32.dll"/"user32", "imm32.dll" and "Imm32.dll";
# names are case-sensitive here, so the imm32 library is also linked under its second spelling.
# Usage: stubs/win32/build.sh <outdir>
set -e
out="${1:?usage: $0 <outdir>}"
src="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out"
cc="${CC:-gcc}"
flags="-shared -fPIC -O2 -Wall"
$cc $flags -o "$out/libwtsapi32.so" "$src/wtsapi32.c"
$cc $flags -o "$out/libuser32.so"   "$src/user32.c"
$cc $flags -o "$out/libimm32.so"    "$src/imm32.c"
ln -sf libimm32.so "$out/libImm32.so"
