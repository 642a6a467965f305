#!/usr/bin/env bash
# Builds the program, then starts it as its caller does and compares what it reads up to the '\0'.
cd "$(dirname "$0")/.." || exit 1
dotnet build src >/dev/null || exit 1
exe=src/bin/Debug/net48/TCOutlookClient.exe
out=$(mktemp) nomail=$(mktemp)
trap 'rm -f "$out" "$nomail"' EXIT
printf 'meeting\tProject review\n' > "$nomail"
passed=0 failed=0

check() { # case, expected text, selection file, arguments
    # Mono writes a byte-order mark first: the reading side skips one.
    OUTLOOK_SELECTION=$3 mono "$exe" "${@:4}" 2>/dev/null | LC_ALL=C sed '1s/^\xEF\xBB\xBF//' > "$out"
    if printf '%s\0' "$2" | cmp -s - "$out"; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAIL: $1"
    fi
}

check "first mail with sender" "Grüße aus München <anna.berger@example.com>" stubs/selection.txt
check "--noemail" "Grüße aus München" stubs/selection.txt --noemail
check "--noemail only as first argument" "Grüße aus München <anna.berger@example.com>" stubs/selection.txt x --noemail
check "no mail selected" "" "$nomail"
check "no active window" "" ""

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
