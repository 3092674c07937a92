// Stand-in for MongoDB: CongoDB, an in-memory server speaking MongoDB's wire protocol, on localhost:27017.
import { CongoServer } from '@push.rocks/smartmongo/dist_ts/congodb/index.js';

await new CongoServer({ port: 27017, host: 'localhost' }).start();
