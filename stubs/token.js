// Stand-in for the sign-in service: prints an HS256 JWT of scope argv[2] (default read), signed with Jwt:Key.
import { createHmac } from 'node:crypto';
import { readFileSync } from 'node:fs';

const { Jwt } = JSON.parse(readFileSync(new URL('../src/TorviNix.S1.PDN/appsettings.json', import.meta.url)));
const parte = o => Buffer.from(JSON.stringify(o)).toString('base64url');
const token = parte({ alg: 'HS256', typ: 'JWT' }) + '.' + parte({ scope: process.argv[2] || 'read', exp: Math.floor(Date.now() / 1000) + 3600 });
console.log(token + '.' + createHmac('sha256', Jwt.Key).update(token).digest('base64url'));
