# make test: builds everything and runs the tests.
# make run: starts the meter stand-in at $(PORT), then the program; type $(PORT) into its port box.
#   make run METER=--only-o starts a meter that knows only the 'O' command.
# make example: runs the library's example against the meter stand-in.
PORT = /tmp/ttyKestrel0
SHIM = $(CURDIR)/stubs/ptyserial.so
METER_STAND_IN = python3 stubs/kestrel_device.py $(PORT) stubs/kestrel-memory.csv $(METER)

test: $(SHIM)
	LD_PRELOAD=$(SHIM) xvfb-run -a dotnet test DalteVo.Kestrel.slnx

run: $(SHIM)
	dotnet build DalteVo.Kestrel.Communicator
	$(METER_STAND_IN) & trap "kill $$!" EXIT; \
	LD_PRELOAD=$(SHIM) mono DalteVo.Kestrel.Communicator/bin/Debug/net48/DalteVo.Kestrel.Communicator.exe

example: $(SHIM)
	dotnet build examples/KestrelExample
	$(METER_STAND_IN) & trap "kill $$!" EXIT; sleep 1; \
	LD_PRELOAD=$(SHIM) mono examples/KestrelExample/bin/Debug/net48/KestrelExample.exe $(PORT)

$(SHIM): stubs/ptyserial.c
	gcc -shared -fPIC -o $@ $< -ldl

.PHONY: test run example
