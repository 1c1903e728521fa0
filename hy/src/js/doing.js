document.write("<div style='padding:8px'>正在查询，请稍候……</div>");
