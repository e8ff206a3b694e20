// J7: the page's own ValidateData, run as btnSubmit's OnClientClick would.
const test = require("node:test");
const assert = require("node:assert");
const fs = require("fs");
const vm = require("vm");

test("ValidateData refuses a non-numeric amount and passes a blank one", () => {
    const oAmount = { value: "12a" };
    const aAlerts = [];
    const oWindow = vm.createContext({ document: { getElementById: (sId) => (sId == "txtAmount" ? oAmount : null) }, alert: (s) => aAlerts.push(s) });
    vm.runInContext(fs.readFileSync(__dirname + "/../src/Scripts/frmLedgerReport.js", "utf8"), oWindow);
    assert.strictEqual(oWindow.ValidateData(), false);
    assert.strictEqual(aAlerts.length, 1);
    oAmount.value = "";
    assert.strictEqual(oWindow.ValidateData(), true);
});
