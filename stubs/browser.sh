#!/bin/sh
# Stand-in for the web browsers (firefox.exe, iexplore.exe, or any program picked as the custom
# browser) and for the mail client. It opens nothing: it appends the name it was started under
# and the address it was given to a log file, $FAVWONDER_BROWSER_LOG or /tmp/favwonder-browser.log.
# Mono runs a "mailto:" address given to Process.Start as a program looked up on PATH, so the
# mail client stand-in is the link bin/mailto:feedback@mailhost.example.
echo "$(basename "$0") $*" >> "${FAVWONDER_BROWSER_LOG:-/tmp/favwonder-browser.log}"
