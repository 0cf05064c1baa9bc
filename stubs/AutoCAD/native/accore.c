/* Stand-in for the AutoCAD host's accore.dll (see README): its AutoLISP exports, each handed on to
   the Lisp runtime of the acad console, which gives its entry with acad_lisp_host at start. Names
   and lines come as UTF-16 text, result buffers as the console's handles. */
typedef int (*lisp_host)(int call, const void *text, const void *args, void **result);

static lisp_host host;

void acad_lisp_host(lisp_host entry) { host = entry; }

/* with no console there is no Lisp: the host's error status (RTERROR) */
static int hand_on(int call, const void *text, const void *args, void **result)
{
    return host ? host(call, text, args, result) : -5001;
}

int acedGetSym(const void *name, void **result) { return hand_on(0, name, 0, result); }
int acedPutSym(const void *name, const void *value) { return hand_on(1, name, value, 0); }
int acedInvoke(const void *args, void **result) { return hand_on(2, 0, args, result); }
int acedEvaluateLisp(const void *line, void **result) { return hand_on(3, line, 0, result); }
