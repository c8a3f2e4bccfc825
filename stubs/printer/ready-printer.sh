#!/usr/bin/env bash
# Stand-in for a real printer: a CUPS PDF printer from Debian's packages (cups, cups-pdf).
# Mono prints through CUPS and refuses to print or preview without a printer. This installs
# them where missing, starts cupsd and adds the default printer "PDF"; cups-pdf writes each
# job as a PDF into ~/PDF.
set -e
if ! command -v cupsd >/dev/null || [ ! -e /usr/lib/cups/backend/cups-pdf ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq cups printer-driver-cups-pdf >/dev/null
fi
for i in $(seq 1 40); do
    [ "$(lpstat -r 2>/dev/null)" = "scheduler is running" ] && break
    pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
    sleep 0.5
done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
lpadmin -d PDF
