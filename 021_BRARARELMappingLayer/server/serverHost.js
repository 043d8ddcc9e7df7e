// Web server of the mapping layer, run by WebTechUDCHostedServer through NodeSupport.Func.
// options: port, serverPath and the functions of WebTechUDCWrapper.AddExports, each (payload, callback):
// request, navigation, viewDefinition, popupResponse, and registerPush (takes the push function).
// POST /request, /navigation, /viewDefinition, /popup with a JSON body answer the core's JSON; GET /push hands
// out the kept pushes (of one session with ?sessionId=); other GETs serve the UI folder (dist) when present,
// "/" its application/index.html.
const http = require('http');
const fs = require('fs');
const path = require('path');

return function (options, callback) {
    const uiFolder = path.join(String(options.serverPath).replace(/\\/g, '/'), 'dist');
    const routes = { '/request': options.request, '/navigation': options.navigation, '/viewDefinition': options.viewDefinition, '/popup': options.popupResponse };
    const types = { '.html': 'text/html', '.js': 'text/javascript', '.css': 'text/css', '.json': 'application/json', '.png': 'image/png', '.svg': 'image/svg+xml' };
    let pushes = [];

    const answer = (response, status, value) => {
        response.writeHead(status, { 'Content-Type': 'application/json' });
        response.end(typeof value === 'string' ? value : JSON.stringify(value === undefined ? null : value)); // a string is the core's JSON text
    };

    const server = http.createServer((request, response) => {
        const url = new URL(request.url, 'http://127.0.0.1');
        if (request.method === 'POST' && routes[url.pathname]) {
            let body = '';
            request.on('data', chunk => body += chunk);
            request.on('end', () => {
                let payload = body;
                try { payload = JSON.parse(body); } catch (e) { /* the core answers a body that is no JSON object */ }
                routes[url.pathname](payload, (error, result) => error
                    ? answer(response, 500, { status: 500, error: error.message })
                    : answer(response, 200, result));
            });
        } else if (request.method === 'GET' && url.pathname === '/push') {
            const sessionId = url.searchParams.get('sessionId');
            const taken = pushes.filter(p => !sessionId || String(p.sessionId) === sessionId);
            pushes = pushes.filter(p => !taken.includes(p));
            answer(response, 200, taken);
        } else {
            const file = path.join(uiFolder, path.normalize(decodeURIComponent(url.pathname === '/' ? '/application/index.html' : url.pathname)));
            fs.readFile(file, (error, data) => {
                response.writeHead(error ? 404 : 200, { 'Content-Type': types[path.extname(file)] || 'application/octet-stream' });
                response.end(error ? undefined : data);
            });
        }
    });

    // updates, events and popup requests of the core come through this function and are kept for the UI
    const push = (message, done) => {
        pushes.push(message);
        if (pushes.length > 200) pushes.shift();
        done(null, true);
    };

    server.on('error', error => callback(error));
    options.registerPush(push, error => error ? callback(error)
        : server.listen(options.port, '127.0.0.1', () => callback(null, options.port)));
};
