// Client check of the Ledger Report, run by btnSubmit before the form is sent.
function ValidateData()
{
    var sAmount = document.getElementById("txtAmount").value;
    if (isNaN(sAmount))
    {
        alert("Please enter a numeric Amount.");
        return false;
    }
    return true;
}
