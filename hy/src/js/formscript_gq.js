<script language="javascript">
function checkEnter(e, box)
{
	var key = e.keyCode ? e.keyCode : e.which;
	if (key == 13)
	{
		var button = document.getElementById(box.id.replace(/key$/, "Button1"));
		if (button) button.click();
		return false;
	}
	return true;
}
</script>
