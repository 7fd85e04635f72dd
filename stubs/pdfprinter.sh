#!/bin/sh
# The printer for the event log's Print and Print Preview: a printer is a device, so this starts
# Debian's cupsd and adds a default PDF queue (printer-driver-cups-pdf, files land in ~/PDF or
# /var/spool/cups-pdf/ANONYMOUS) when no default destination exists yet.
lpstat -d 2>/dev/null | grep -q "system default destination:" && exit 0
pgrep -x cupsd >/dev/null || cupsd
i=0
while ! lpstat -r 2>/dev/null | grep -q "is running" && [ $i -lt 50 ]; do sleep 0.1; i=$((i + 1)); done
lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null && lpadmin -d PDF
