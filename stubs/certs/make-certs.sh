#!/bin/sh
# Makes the stand-in's certificates once (run from this folder): self-signed RSA certificates, dated through
# `openssl ca` so that client and server are valid 2020-2045 and expired-client only 2010-2011.
# PKCS#12 in the -legacy form that Mono reads, password "standin"; the .cer files are DER.
set -e
mkdir -p ca.tmp && : > ca.tmp/index.txt
printf '[ca]\ndefault_ca=d\n[d]\ndatabase=ca.tmp/index.txt\nserial=ca.tmp/serial\nnew_certs_dir=ca.tmp\ndefault_md=sha256\npolicy=p\n[p]\ncommonName=supplied\n' > ca.tmp/ca.cnf
for spec in client:20200101000000Z:20451231235959Z server:20200101000000Z:20451231235959Z expired-client:20100101000000Z:20110101000000Z; do
  IFS=: read n start end <<END
$spec
END
  openssl req -new -newkey rsa:2048 -nodes -subj "/CN=solriBex $n (stand-in)" -keyout ca.tmp/$n.key -out ca.tmp/$n.csr
  openssl ca -batch -notext -config ca.tmp/ca.cnf -selfsign -rand_serial -keyfile ca.tmp/$n.key -in ca.tmp/$n.csr \
    -startdate $start -enddate $end -out ca.tmp/$n.pem
  openssl pkcs12 -export -legacy -passout pass:standin -name "$n" -inkey ca.tmp/$n.key -in ca.tmp/$n.pem -out $n.pfx
  openssl x509 -in ca.tmp/$n.pem -outform DER -out $n.cer
done
rm -rf ca.tmp
