#!/usr/bin/env bash
# Runs the README's SysTime example against the built library (Dbasic/bin) and the clock
# stand-in beside it.
set -e
bin=$(cd "$(dirname "$0")/../Dbasic/bin" && pwd)
tmp=$(mktemp -d)
cat > "$tmp/example.cs" <<'CS'
using System;
class Example
{
    static void Main()
    {
        var clock = new SysTime.SysTime();
        clock.SetDate(12, 24, 2026);        // month, day, year
        clock.SetTime(18, 30, 0);           // hour, minute, second
        Console.WriteLine(clock.GetDate() + " " + clock.GetTime());   // 12.24.2026 18:30:00
    }
}
CS
mcs -nologo -r:"$bin/SysTime.dll" -out:"$tmp/example.exe" "$tmp/example.cs"
MONO_PATH="$bin" mono "$tmp/example.exe"
rm -rf "$tmp"
