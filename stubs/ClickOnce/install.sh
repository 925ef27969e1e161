#!/bin/sh
# Install step of the ClickOnce stand-in: what a real ClickOnce install leaves beside the program.
# Run it in the program's folder (src/bin/Debug/net48) with the installed, offered and minimum
# versions. It writes deployment.txt, and the Start-menu shortcut as an executable script that
# starts the program from this folder, where the program reads it under Mono (the Programs folder
# is the working directory): Settup.Restart starts it and Settup.AddToStartup copies it to the
# Startup folder.
set -e
if [ $# -ne 3 ]; then
  echo "usage: $0 INSTALLED OFFERED MINIMUM" >&2
  exit 1
fi
printf '%s\n' "$1" "$2" "$3" > deployment.txt
mkdir -p Syviza
printf '#!/bin/sh\ncd '\''%s'\'' && exec mono Syviza.Notification.exe\n' "$PWD" > "Syviza/Syviza Notification.appref-ms"
chmod +x "Syviza/Syviza Notification.appref-ms"
