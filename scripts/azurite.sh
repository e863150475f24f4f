# Sourced by test.sh and scripts/start-site.sh from the project's root: starts Azurite's blob service,
# in memory, on 127.0.0.1:10000 in the background and waits until it listens.
# The caller's EXIT trap stops it with its other jobs.
node_modules/.bin/azurite-blob --blobHost 127.0.0.1 --blobPort 10000 --inMemoryPersistence --disableTelemetry --silent &
for i in $(seq 100); do
    (exec 3<>/dev/tcp/127.0.0.1/10000) 2>/dev/null && return 0
    sleep 0.1
done
echo "Azurite did not start on 127.0.0.1:10000" >&2
return 1
