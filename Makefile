CHIP ?=
SHIM = $(CURDIR)/stubs/libptymodem.so
EXE = src/bin/Debug/net48/BELSAVEX.exe
DEVICE = stubs/TKDevice/bin/Debug/net48/TKDevice.exe

.PHONY: build test run

stubs/libptymodem.so: stubs/ptymodem.c
	gcc -shared -fPIC -Wall -o $@ $< -ldl

stubs/libUser32.so: stubs/User32.c
	gcc -shared -fPIC -Wall -o $@ $< -lX11

build: stubs/libptymodem.so stubs/libUser32.so
	dotnet build src/BELSAVEX.csproj
	dotnet build stubs/TKDevice/TKDevice.csproj

test: stubs/libptymodem.so stubs/libUser32.so
	LD_PRELOAD=$(SHIM) LD_LIBRARY_PATH=$(CURDIR)/stubs xvfb-run -a dotnet test tests/BELSAVEX.Tests

run: build
	mono $(DEVICE) /tmp/ttyTK0 12 $(CHIP) & chip=$$!; \
	trap 'kill $$chip 2>/dev/null' EXIT INT TERM; \
	LD_PRELOAD=$(SHIM) LD_LIBRARY_PATH=$(CURDIR)/stubs mono $(EXE) $(CHIP)
