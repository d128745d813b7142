# make test: builds everything and runs the tests.
test:
	xvfb-run -a dotnet test DalteVo.Kestrel.slnx

.PHONY: test
