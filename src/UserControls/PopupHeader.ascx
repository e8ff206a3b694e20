<%@ Control Language="C#" %>
<div class="grdHead txtbd">Transfer Fund</div>
