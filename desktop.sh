# Sourced by ./start and .ci/run: where no DISPLAY is set, starts Xvfb with the openbox window
# manager and Debian's trayer as the system tray, and stops them when the calling script exits.
if [ -z "${DISPLAY:-}" ]; then
	export DISPLAY=:${DISPLAY_NUMBER:-77}
	Xvfb "$DISPLAY" -screen 0 1024x768x24 >/dev/null 2>&1 &
	desktop="$!"
	sleep 1
	openbox >/dev/null 2>&1 &
	desktop="$desktop $!"
	trayer --edge bottom --align right --widthtype request --height 24 >/dev/null 2>&1 &
	desktop="$desktop $!"
	trap 'kill $desktop 2>/dev/null' EXIT
	sleep 1
fi
