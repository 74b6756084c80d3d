// A blank JavaScript plugin for the host: one function per event the host calls.
function OnPluginLoad(iCallParamsBlock) {
    return true;
}

function OnPluginUnload(iCallParamsBlock) {
    return true;
}
